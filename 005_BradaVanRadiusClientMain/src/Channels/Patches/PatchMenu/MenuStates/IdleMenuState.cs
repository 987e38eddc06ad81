/*
 * Resting state of the patch menu. Listen, Patch, Break, Move, Control and Config are shown and
 * clickable, subject to the access-right filters in PatchMenuVM.AddButton, and clicking a cluster
 * center may talk. A click moves to the state named by the button, while Message leaves the menu
 * as it is.
 */
namespace BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu.MenuStates
{
    internal class IdleMenuState : MenuState
    {
        protected override void OnStartup()
        {
            PatchMenu.AddButton(MenuButtonKind.Listen, true, false);
            PatchMenu.AddButton(MenuButtonKind.Patch, true, false);
            PatchMenu.AddButton(MenuButtonKind.Break, true, false);
            PatchMenu.AddButton(MenuButtonKind.Move, true, false);
            PatchMenu.AddButton(MenuButtonKind.Control, true, false);
            PatchMenu.AddButton(MenuButtonKind.Config, true, false);

            // Only this state turns center-click talking on; Init's baseline turns it off again on
            // every transition.
            ClusterArea.SetAllCanTalkOnCenterClick(true);
        }

        protected override void OnMenuButtonClicked(PatchMenuButtonVM button)
        {
            switch (button.Kind)
            {
                case MenuButtonKind.Listen:
                    Transition(new ListenMenuState());
                    break;

                case MenuButtonKind.Patch:
                    Transition(new PatchMenuState());
                    break;

                case MenuButtonKind.Break:
                    Transition(new BreakMenuState());
                    break;

                case MenuButtonKind.Move:
                    Transition(new MoveMenuState());
                    break;
                case MenuButtonKind.Alert:
                    Transition(new AlertMenuState());
                    break;
                case MenuButtonKind.Control:
                    Transition(new ControlMenuState());
                    break;
                case MenuButtonKind.Config:
                    Transition(new ConfigMenuState());
                    break;
                case MenuButtonKind.Message:
                    break;
            }
        }
    }
}
