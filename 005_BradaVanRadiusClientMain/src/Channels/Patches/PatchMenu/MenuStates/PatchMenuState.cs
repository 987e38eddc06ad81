/*
 * Menu state for building patches. It enables asset selection in the picker and center selection
 * in the cluster area. Pressing Patch either adds the picked assets to the patch whose center is
 * selected or creates a new patch from them. Either way, and also on Cancel, it returns to idle.
 */
using System.Collections.Generic;
using System.Linq;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Main.Channels.Assets;

namespace BradaVan.Radius.Client.Main.Channels.Patches.PatchMenu.MenuStates
{
	internal class PatchMenuState : MenuState
	{
		protected override void OnStartup()
		{
			PatchMenu.AddButton(MenuButtonKind.Listen, false, false);
			PatchMenu.AddButton(MenuButtonKind.Patch, true, true);
			PatchMenu.AddButton(MenuButtonKind.Break, false, false);
			PatchMenu.AddButton(MenuButtonKind.Move, false, false);
			PatchMenu.AddButton(MenuButtonKind.Control, false, false);
			PatchMenu.AddButton(MenuButtonKind.Cancel, true, false);

			// Both calls pass no selector, so the default selectors of these methods apply.
			AssetPicker.SetSelectable();
			ClusterArea.SetCenterSelectable();
		}

		protected override void OnMenuButtonClicked(PatchMenuButtonVM button)
		{
			switch (button.Kind)
			{
				case MenuButtonKind.Patch:

					// A selected center means extend that patch. With none selected, a new patch
					// is created instead.
					if (ClusterArea.ChannelRepo.Channels.Any(x => x.CenterIsSelected))
					{
						AddSelectedAssetsToSelectedPatch();
					}

					else
					{
						CreatePatch();
					}

					// The transition to idle happens even when no assets were picked and nothing
					// was sent.
					Transition(new IdleMenuState());
					break;

				case MenuButtonKind.Cancel:
					Transition(new IdleMenuState());
					break;
			}
		}

		private void AddSelectedAssetsToSelectedPatch()
		{
			var selectedAssets = AssetPicker.TopItems.Where(x => x.Selected).ToArray();
			if (selectedAssets.Length == 0)
			{
				return;
			}

			// Each picked asset becomes a member that can both listen and talk, keyed by its
			// internal asset id.
			var members = new List<ChannelMember>();
			foreach (var a in selectedAssets)
			{
				members.Add
				(
					new ChannelMember()
					{
						CanListen = true,
						CanTalk = true,
						MemberId = a.AssetVM.Id.InternalId
					}
				);
			}

			ChannelId? cid =
				ClusterArea
				.ChannelRepo!
				.Channels
				.FirstOrDefault(x => x.CenterIsSelected)
				?.ChannelVM.Id;

			// If the selected center has gone by now, cid is null and nothing is sent.
			if (cid != null)
			{
				ChannelRepository.AddMembers(cid.Value, members.ToArray());
			}
		}

		private void CreatePatch()
		{
			var selectedAssets = AssetPicker.TopItems.Where(x => x.Selected).ToArray();
			if (selectedAssets.Length == 0)
			{
				return;
			}

			// New patches are created enabled, marked for persistence, and given a fixed display
			// name.
			var channel = new Channel()
			{
				DisplayName = "New patch",
				Enabled = true,
				PersistenceRequired = true,
				IsPatch = true
			};

			foreach (var a in selectedAssets)
			{
				channel.Member.Add(new ChannelMember()
				{
					CanListen = true,
					CanTalk = true,
					MemberId = a.AssetVM.Id.InternalId
				});
			}

			ChannelRepository.Create(channel);
		}
	}
}
