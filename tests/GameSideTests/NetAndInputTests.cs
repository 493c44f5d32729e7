using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameSideTests
{
    public class NetAndInputTests
    {
        static NetPackage RoundTrip(NetPackage sent, ClientInfo sender)
        {
            MemoryStream bytes = new MemoryStream();
            sent.write(new BinaryWriter(bytes));
            bytes.Position = 0;
            return NetPackageManager.ParsePackage(new BinaryReader(bytes), sender);
        }

        [Fact]
        public void SimpleRpcComesBackAndReachesTheCallbacks()
        {
            Host.NewScene(true);
            var p = (NetPackageSimpleRPC)RoundTrip(new NetPackageSimpleRPC(42, SimpleRPCType.Reset), null);
            Assert.Equal(42, p.entityId);
            Assert.Equal(SimpleRPCType.Reset, p.type);
            var c = new Connection();
            p.ProcessPackage(GameManager.Instance.World, c);
            GameManager.Instance.World.Remote = true;
            p.ProcessPackage(GameManager.Instance.World, c);
            Assert.Equal(new[] { "SimpleRPC(42, Reset, True, False)", "SimpleRPC(42, Reset, True, True)" }, c.Calls);
        }

        [Fact]
        public void SimpleRpcWritesTypeThenIdThenOneTypeByte()
        {
            MemoryStream bytes = new MemoryStream();
            new NetPackageSimpleRPC(0x01020304, SimpleRPCType.Activate).write(new BinaryWriter(bytes));
            Assert.Equal(new byte[] { (byte)NetPackageType.SimpleRPC, 4, 3, 2, 1, (byte)SimpleRPCType.Activate }, bytes.ToArray());
        }

        [Fact]
        public void RequestToEnterGamePassesItsSender()
        {
            Host.NewScene(true);
            var sender = new ClientInfo { playerName = "newcomer" };
            NetPackage p = RoundTrip(new NetPackageRequestToEnterGame(), sender);
            Assert.IsType<NetPackageRequestToEnterGame>(p);
            var c = new Connection();
            p.ProcessPackage(GameManager.Instance.World, c);
            Assert.Equal("RequestToEnterGame(newcomer)", Assert.Single(c.Calls));
        }

        [Fact]
        public void RelayPassesPressAndHoverToTheirOwnMethods()
        {
            Host.NewScene(false);
            GameObject button = new GameObject("button");
            UIInputRelay relay = button.AddComponent<UIInputRelay>();
            RelayReceiver receiver = new GameObject("receiver").AddComponent<RelayReceiver>();
            relay.receiver = receiver;
            button.SendMessage("OnPress", true);
            button.SendMessage("OnHover", false);
            Assert.Equal(new[] { "press True", "hover False" }, receiver.Calls);
        }

        [Fact]
        public void RelayWithoutReceiverOrMethodDoesNothing()
        {
            Host.NewScene(false);
            GameObject button = new GameObject("button");
            UIInputRelay relay = button.AddComponent<UIInputRelay>();
            var error = new StringWriter();
            TextWriter old = System.Console.Error;
            System.Console.SetError(error);
            try
            {
                button.SendMessage("OnPress", true);
                relay.receiver = new GameObject("plain").AddComponent<EModelBase>();
                button.SendMessage("OnHover", true);
                button.SendMessage("OnPress", false);
            }
            finally { System.Console.SetError(old); }
            Assert.Equal("", error.ToString());
        }

        [Fact]
        public void HoverInfoShowsLocalizedOrRawTextsAndHides()
        {
            Host.NewScene(false);
            GameObject option = new GameObject("option");
            var info = option.AddComponent<UIOptionsGraphicsHoverInfo>();
            info.HoverInfoHeader = "xuiOptionsVideoGamma";
            info.HoverInfoBody = "xuiOptionsVideoGammaDesc";
            info.UseHeaderFontForContent = true;
            option.SendMessage("Awake");
            Assert.True(option.GetComponent<BoxCollider>().isTrigger);
            var popup = NGuiWdwInfoPopup.Instance;

            option.SendMessage("OnHover", true);
            Assert.True(popup.IsShown && popup.UseHeaderFontForContent);
            Assert.Equal(new[] { "伽马", "调整画面亮度" }, new[] { popup.Header, popup.Body });
            option.SendMessage("OnHover", false);
            Assert.False(popup.IsShown);

            info.UseLocalization = false;
            option.SendMessage("OnHover", true);
            Assert.Equal(new[] { "xuiOptionsVideoGamma", "xuiOptionsVideoGammaDesc" }, new[] { popup.Header, popup.Body });
            option.SendMessage("OnDisable");
            Assert.False(popup.IsShown);

            option.SendMessage("OnHover", false);
            popup.Show("other", "window");
            option.SendMessage("OnDisable");
            Assert.True(popup.IsShown);
        }
    }
}
