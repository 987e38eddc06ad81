/*
 * Menu state for moving clusters. On startup it adds six buttons and turns on ClustersCanBeMoved.
 */
using BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu.MenuStates;

namespace BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu.MenuStates
{
	internal class MoveMenuState : MenuState
	{
		protected override void OnStartup()
		{
			PatchMenu.AddButton(MenuButtonKind.Listen, true, false);
			PatchMenu.AddButton(MenuButtonKind.Patch, true, false);
			PatchMenu.AddButton(MenuButtonKind.Break, true, false);
			// Move is the only button here given true for the last argument.
			PatchMenu.AddButton(MenuButtonKind.Move, true, true);
			PatchMenu.AddButton(MenuButtonKind.Control, true, false);
			PatchMenu.AddButton(MenuButtonKind.Config, true, false);

			ClusterArea.ClustersCanBeMoved = true;
		}

		protected override void OnMenuButtonClicked(PatchMenuButtonVM button)
		{
			switch (button.Kind)
			{
				case MenuButtonKind.Listen:
					Transition(new ListenMenuState ());
					break;

				case MenuButtonKind.Patch:
					Transition(new PatchMenuState());
					break;
					
				case MenuButtonKind.Break:
					Transition(new BreakMenuState()); 
					break;

				// Pressing Move again leaves this state and returns to idle. Every other handled
				// button switches to its own state.
				case MenuButtonKind.Move:
					Transition(new IdleMenuState());
					break;

				case MenuButtonKind.Alert:
					Transition(new AlertMenuState());
					break;

				case MenuButtonKind.Config:
					Transition(new ConfigMenuState());
					break;

				case MenuButtonKind.Control:
					Transition(new ControlMenuState());
					break;
			}
		}
	}
}
