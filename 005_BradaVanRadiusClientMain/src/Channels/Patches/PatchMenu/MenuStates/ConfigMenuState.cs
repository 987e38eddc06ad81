/*
 * Menu state that greys out every action button except Cancel and makes clusters and assets
 * neither enabled nor selectable, so renaming a cluster center is the only other action left.
 */
namespace BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu.MenuStates
{
    internal class ConfigMenuState : MenuState
    {
        protected override void OnStartup()
        {
            PatchMenu.AddButton(MenuButtonKind.Listen, false, false);
            PatchMenu.AddButton(MenuButtonKind.Patch, false, false);
            PatchMenu.AddButton(MenuButtonKind.Break, false, false);
            PatchMenu.AddButton(MenuButtonKind.Move, false, false);
            PatchMenu.AddButton(MenuButtonKind.Control, false, false);
            PatchMenu.AddButton(MenuButtonKind.Cancel, true, false);

            // Passed as the rename callback, so finishing a rename returns the menu to idle, just
            // as Cancel does.
            void Rename()
            {
                Transition(new IdleMenuState());
            }

            // The second argument is null here, whereas Init passes a predicate that always
            // returns false.
            ClusterArea.SetCenterCanRename(Rename, null);
            ClusterArea.SetAllCanTalkOnCenterClick(false);
            ClusterArea.SetSelectable(_ => false, null);
            ClusterArea.SetEnabled(_ => false);
            AssetPicker.SetSelectable(_ => false, null);
            AssetPicker.SetEnabled(_ => false);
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
