/*
 * Starts SsiServer on a small object tree and drives it through a GenericTcpClient. GetNodes on
 * the empty id returns the root's node with its children, and InvokeAction runs a child's action
 * and answers with that child's node. TestObject describes itself to the node it is given by
 * listing a Resets attribute, its child and a Reset action.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using BradaVan.Common.Ssi;
using BradaVan.Common.Ssi.Network;
using BradaVan.Common.Ssi.Network.Server;
using BradaVan.Global.Prot;
using BradaVan.Global.TCPIP.New.Generic;
using Xunit;

namespace BradaVan.Tests.Global
{
    public class SsiServerTests
    {
        private class TestObject : ISsiObject
        {
            public Guid SsiObjectId { get; } = Guid.NewGuid();
            public string DisplayName { get; set; }
            public TestObject Child { get; set; }
            public int Resets { get; private set; }

            public void FillSsiNode(ISsiNode node)
            {
                // The attribute is given as a function, so each answer reads the count as it
                // stands at that moment.
                node.AddAttribute("Resets", () => Resets);
                if (Child != null)
                    node.AddObject(Child);
                node.AddAction("Reset", () => Resets++);
            }
        }

        [Fact]
        public void AnswersGetNodesAndRunsActions()
        {
            var child = new TestObject { DisplayName = "Uplink" };
            var root = new TestObject { DisplayName = "App", Child = child };
            using var server = new SsiServer(0, root);
            server.Start();
            var answers = new BlockingCollection<SsiPdu>();
            var client = new GenericTcpClient<SsiPdu>("127.0.0.1", server.Port, 100, new SsiPduSerializer(),
                new UIntBESizeBodyFramer(), false);
            client.NewReceivedPdu += (s, pdu) => answers.Add(pdu);
            client.Start();
            try
            {
                client.SendPdu(new SsiPdu { Opcode = SsiOpcode.GetNodes, ObjectId = Guid.Empty });
                Assert.True(answers.TryTake(out var rootAnswer, TimeSpan.FromSeconds(5)));
                Assert.Equal("App", rootAnswer.Node.DisplayName);
                var shownChild = Assert.Single(rootAnswer.Node.ChildObjects);
                Assert.Equal(child.SsiObjectId, shownChild.SsiObjectId);

                // The action was added as Reset, but the node lists it as !!!Reset, and the test
                // invokes it by that listed name.
                client.SendPdu(new SsiPdu { Opcode = SsiOpcode.InvokeAction, ObjectId = shownChild.SsiObjectId, ActionName = "!!!Reset" });
                Assert.True(answers.TryTake(out var childAnswer, TimeSpan.FromSeconds(5)));
                Assert.Equal(1, child.Resets);
                Assert.Equal("Uplink", childAnswer.Node.DisplayName);
                // The int count is expected back as a long after the round trip.
                Assert.Equal(1L, childAnswer.Node.Attributes.Single(a => a.DisplayName == "Resets").Value);
                Assert.Equal("!!!Reset", Assert.Single(childAnswer.Node.Actions).DisplayName);
            }
            finally
            {
                client.Dispose();
            }
        }
    }
}
