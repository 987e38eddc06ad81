/*
 * Tests the crew station editor's per-line controls and how it saves into a Cis. CrewStation
 * builds the page without running its constructor and fills in only the channel list and the item
 * store. Line adds a CommDeviceChannelVM to that list, so commands on one line can see the others.
 * The ear, transmit and inhibit toggles change EarState, TmState and TxInhibit together, and
 * BeforeSave writes the lines into the Cis by instance.
 */
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using BradaVan.Radius.Client.Common.Channels;
using BradaVan.Radius.Client.Common.Devices;
using BradaVan.Radius.Client.Common.Devices.Profiles;
using BradaVan.Radius.Client.Main.Devices.Editor.Groups.CrewStation;
using Xunit;

namespace BradaVan.Tests.Editors
{
    public class CrewStationTests
    {
        /// <summary>
        /// The crew station page without its constructor, which builds WPF menu items: only its
        /// channel lines and its item store.
        /// </summary>
        private static CrewStationGroupVM CrewStation(Cis cis = null)
        {
            // GetUninitializedObject returns an instance with every field at its default and no
            // constructor run, so each field the tests touch must be set here.
            var crewStation = (CrewStationGroupVM)RuntimeHelpers.GetUninitializedObject(typeof(CrewStationGroupVM));
            // Channels and Cis are set through the backing fields of their auto-properties.
            Set(crewStation, "<Channels>k__BackingField", new ObservableCollection<CommDeviceChannelVM>());
            Set(crewStation, "<Cis>k__BackingField", cis ?? new Cis());
            return crewStation;
        }

        private static void Set(object target, string field, object value) =>
            target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(target, value);

        private static CommDeviceChannelVM Line(CrewStationGroupVM crewStation, long channelId, EarState ears, TmState tm)
        {
            var line = new CommDeviceChannelVM(new ChannelVM(new Channel { ChannelId = channelId }, null), crewStation)
            {
                EarState = ears,
                TmState = tm
            };
            // Adding the line to the page's list is what lets the transmit toggle find another
            // transmitting line.
            crewStation.Channels.Add(line);
            return line;
        }

        [Fact]
        public void EarToggleCyclesBothLeftRightNoneAndSilencesOrRestoresTheLine()
        {
            var line = Line(CrewStation(), 1, EarState.Both, TmState.Monitor);
            var modified = 0;
            line.Modified += (_, _) => modified++;

            line.ToggleEarStateCommand.Execute(null);
            Assert.Equal((EarState.Left, TmState.Monitor), (line.EarState, line.TmState));
            line.ToggleEarStateCommand.Execute(null);
            Assert.Equal(EarState.Right, line.EarState);
            // no ear takes the line off monitor
            line.ToggleEarStateCommand.Execute(null);
            Assert.Equal((EarState.None, TmState.None), (line.EarState, line.TmState));
            // both ears again put a silent line on monitor
            line.ToggleEarStateCommand.Execute(null);
            Assert.Equal((EarState.Both, TmState.Monitor), (line.EarState, line.TmState));
            // Modified is raised once for each of the four toggles.
            Assert.Equal(4, modified);

            // a transmitting line keeps transmitting when its ears come back
            line.EarState = EarState.None;
            line.TmState = TmState.Transmit;
            line.ToggleEarStateCommand.Execute(null);
            Assert.Equal((EarState.Both, TmState.Transmit), (line.EarState, line.TmState));
        }

        [Fact]
        public void TransmitToggleGoesInactiveMonitorTransmitAndOnlyOneLineTransmits()
        {
            var crewStation = CrewStation();
            var other = Line(crewStation, 1, EarState.Both, TmState.Transmit);
            var line = Line(crewStation, 2, EarState.None, TmState.Inactive);
            // The inhibit is set here so the test can show that taking transmit clears it.
            line.TxInhibit = true;

            // an inactive line goes to monitor with both ears, not straight to transmit
            line.ToggleTmStateCommand.Execute(null);
            Assert.Equal((EarState.Both, TmState.Monitor), (line.EarState, line.TmState));

            // taking transmit drops the other transmitting line to monitor and clears the inhibit
            line.ToggleTmStateCommand.Execute(null);
            Assert.Equal(TmState.Transmit, line.TmState);
            Assert.False(line.TxInhibit);
            Assert.Equal(TmState.Monitor, other.TmState);

            // leaving transmit silences the line
            line.ToggleTmStateCommand.Execute(null);
            Assert.Equal((EarState.None, TmState.None), (line.EarState, line.TmState));
        }

        [Fact]
        public void InhibitingTransmitDemotesTheLineToMonitor()
        {
            var line = Line(CrewStation(), 1, EarState.Both, TmState.Transmit);

            line.ToggleTxInhibitCommand.Execute(null);
            Assert.Equal((true, TmState.Monitor), (line.TxInhibit, line.TmState));

            // clearing the inhibit leaves the state as it is
            line.ToggleTxInhibitCommand.Execute(null);
            Assert.Equal((false, TmState.Monitor), (line.TxInhibit, line.TmState));
        }

        [Fact]
        public void SavingWritesTheLinesAfterTheIcsSlotWithTheTransmitLineCountedFromOne()
        {
            var cis = new Cis();
            var crewStation = CrewStation(cis);
            Line(crewStation, 11, EarState.Left, TmState.Monitor);
            Line(crewStation, 12, EarState.Both, TmState.Transmit).TxInhibit = false;

            // BeforeSave writes the line count, the transmitting line and each line's channel id,
            // ears and inhibit into cis.
            crewStation.BeforeSave();

            Assert.Equal(2, cis.GetInt(Ciid.NumConfiguredChannels));
            // The transmitting line was added second, so it is saved as 2.
            Assert.Equal(2, cis.GetInt(Ciid.SelectedTxLine));
            // slot 0 is the ICS line, here none
            Assert.Equal(0, cis.GetInt64(Ciid.RadiusChannelId, -1, 0));
            // Slot 1 holds the first line, which was saved with only the left ear on.
            Assert.Equal(11, cis.GetInt64(Ciid.RadiusChannelId, 0, 1));
            Assert.Equal((true, false), (cis.GetBool(Ciid.ListenLeftEnabled, false, 1), cis.GetBool(Ciid.ListenRightEnabled, false, 1)));
            Assert.Equal(12, cis.GetInt64(Ciid.RadiusChannelId, 0, 2));
            Assert.Equal((true, true), (cis.GetBool(Ciid.ListenLeftEnabled, false, 2), cis.GetBool(Ciid.ListenRightEnabled, false, 2)));
            // The default of true shows that false was actually written for the second line's
            // inhibit.
            Assert.False(cis.GetBool(Ciid.TxInhibit, true, 2));
        }
    }
}
