/*
 * Menu state that shows Listen, Patch, Break, Move and Control greyed out and leaves Cancel as the
 * only clickable button, which returns to the idle state; its startup also passes null to the
 * asset picker's SetSelectable.
 */
namespace BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu.MenuStates
{
    internal class AlertMenuState : MenuState
    {
        protected override void OnStartup()
        {
            PatchMenu.AddButton(MenuButtonKind.Listen, false, false);
            PatchMenu.AddButton(MenuButtonKind.Patch, false, false);
            PatchMenu.AddButton(MenuButtonKind.Break, false, false);
            PatchMenu.AddButton(MenuButtonKind.Move, false, false);
            PatchMenu.AddButton(MenuButtonKind.Control, false, false);
            PatchMenu.AddButton(MenuButtonKind.Cancel, true, false);
            AssetPicker.SetSelectable(null, null);
        }

        protected override void OnMenuButtonClicked(PatchMenuButtonVM button)
        {
            switch (button.Kind)
            {
                case MenuButtonKind.Cancel:
                    Transition(new IdleMenuState());
                    break;
            }
        }
    }
}
