/*
 * Drives the LiveView model and its helpers without a window. Documents are written as temporary
 * XML, then loaded and saved to check that rows, favorites, comments and settings survive a round
 * trip. Search, replace and rename calls are checked on their returned text and on the options the
 * model keeps. The tests that go online point the model at a controller on the loopback address
 * and open its connection by setting Online. Each online test closes the model at its end.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Solnolia.Common.VelneNex;
using Solnolia.Common.Workspace;
using Solnolia.Interop;
using Variable = Solnolia.Common.VelneNex.Variable;
using Xunit;

namespace JetLiveView.Tests
{
    /// <summary>The LiveView document (model; its WPF view does not run here).</summary>
    public class LiveViewTests
    {
        static string Write(string xml)
        {
            // A fresh Guid name keeps tests that run at the same time from sharing a file.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(file, xml);
            return file;
        }

        [Fact]
        public void OpenAndSaveKeepRowsFavoritesCommentsAndSettings()
        {
            // Two rows, one of which is a favorite, a comment on the other row and an update
            // interval of 250 ms: each part is checked again after the save.
            var file = Write("<WinSym-SetupFile><General><UpdateInterval>250</UpdateInterval></General><Rows><Row><Name>counter</Name></Row>"
                + "<Row><Name>pt.x</Name></Row></Rows><Favorites><Name>pt.x</Name></Favorites>"
                + "<Comments><Entry><Name>counter</Name><Text>cycles</Text></Entry></Comments></WinSym-SetupFile>");
            var model = new Solnolia.JetLiveView.Model.JetLiveView(null, true);
            Assert.True(model.Load(file));
            // ChangeExtension swaps the final ".xml", so "a.xml" becomes "a.saved.xml" next to the
            // source file.
            var saved = Path.ChangeExtension(file, ".saved.xml");
            Assert.True(model.Save(saved));

            var reopened = new Solnolia.JetLiveView.Model.JetLiveView(null, true);
            Assert.True(reopened.Load(saved));
            // Rows come back in file order, counter before pt.x.
            Assert.Equal(new[] { "counter", "pt.x" }, reopened.Watches.Select(w => w.Variable.Name));
            Assert.Equal(new[] { "pt.x" }, reopened.FavoriteWatchNames);
            Assert.Equal("cycles", reopened.WatchComments["counter"]);
            Assert.Equal(250u, reopened.Settings.UpdateInterval);
            // DocName holds only the file name of the loaded document, not its full path.
            Assert.Equal(Path.GetFileName(saved), reopened.DocName);
        }

        [Fact]
        public void ClientWithoutItsViewGoesToNoItem()
        {
            var client = new Solnolia.JetLiveView.Clients.LiveViewClient();
            // Without its view, the client finds no item to go to and reports false instead of
            // throwing.
            Assert.False(client.GotoItem(1, 0, 0, 4));
            // With nothing to search, FindAll reports zero hits and leaves the out array null.
            Assert.Equal(0, client.FindAll("axis", false, false, false, out string[] lines));
            Assert.Null(lines);
        }

        [Fact]
        public void RenameCheckOfAStructRootReportsColumnZero()
        {
            var model = new Solnolia.JetLiveView.Model.JetLiveView(null, true);
            Assert.True(model.Load(Write("<WinSym-SetupFile><Rows><Row><Name>motor.speed</Name></Row></Rows></WinSym-SetupFile>")));
            // Renaming the root motor reaches the member row motor.speed, and the single entry
            // reports that row with column 0.
            Assert.Equal(new[] { "1<°1>0<°2>motor.speed" }, model.RenameIdentifier("motor", "drive", false, true));
        }

        [Fact]
        public void ReplaceAllWithTheViewOpenHandsItsOwnOptionsToTheView()
        {
            var model = new Solnolia.JetLiveView.Model.JetLiveView(null, false);
            // FindAll sets two options, and the ReplaceAll that follows clears them. Both
            // MatchCase and WholeWords end up false, so the options of the latest call replace
            // those left by the find.
            model.FindAll("Axis", true, true, false);
            model.ReplaceAll("axis", "drive", false, false, false);
            Assert.False(model.MatchCase || model.WholeWords);
        }

        [Fact]
        public void OldToolRowsOfFourCellsArePastedWithoutForcedColumn()
        {
            // Two tab-separated lines of four cells each are converted. The second line lands at
            // row index 2 with its name in cell 2, and cell 3 stays null.
            var data = new Solnolia.JetLiveView.View.ConvertJS60ClipboardData(
                new DevExpress.XtraExport.Helpers.ClipboardData("1\tcounter\tint\t5\n2\tbig\tint\t7"));
            Assert.Equal(3, data.Rows.Count);
            Assert.Equal("big", data.Rows[2].Cells[2]);
            Assert.Null(data.Rows[2].Cells[3]);
        }

        [Fact]
        public void ValueWrittenOnTheControllerReadsBackWithItsOwnType()
        {
            var csy = Path.GetFullPath("values.csy");
            // The symbols for project Machine/Default are announced before the model is given that
            // same project.
            new InteropAdapter().NotificationsAdapter.NotifySymbolsChanged("Machine", "Default", true, csy);
            var model = new Solnolia.JetLiveView.Model.JetLiveView(null, true);
            model.SetProjectConfig(new ProjectConfig("Machine", "Default"));
            // GetAddressBytes gives 127,0,0,1, and BitConverter reads these little-endian as
            // 0x0100007F.
            model.SetInterfaceParam(new Solnolia.Jet64DotNet.Jet32.INTERFACEPARAMWDotNet
            {
                nControllerType = 24,
                ulIPAddress = BitConverter.ToUInt32(IPAddress.Loopback.GetAddressBytes(), 0),
                wPortAddress = 50000
            });
            // Setting Online opens the connection that the write and read below use.
            model.Online = true;
            var variable = new Variable();
            Assert.True((model.Resolver as Variables).Resolve(ref variable, "big"));
            // -70000 lies outside the 16-bit range, so reading it back unchanged shows that the
            // variable's own type carried the value.
            var value = variable.CreateValue("-70000", out bool wrongFormat, out bool overflow);
            Assert.True(Solnolia.Common.Jet32.RemoteAccess.Jet32Value.WriteValue(variable, model.Connection.Context, value,
                AccessMode.ReadWrite | AccessMode.UserToPlc, SymbolType.Auto));
            var read = new Solnolia.Common.Jet32.RemoteAccess.VariableAccess.Jet32RemoteAccessVariable(model.Connection, variable,
                "big", model.Resolver as Variables, variable.Type.SymbolType, false, false, AccessMode.Read | AccessMode.Write).ReadValue();
            // ReadValue returns an object, so it is converted before the comparison.
            Assert.Equal(-70000, Convert.ToInt32(read));
            model.Close();
        }

        [Fact]
        public void CloseWhileOnlineDisconnectsFromTheController()
        {
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            var model = new Solnolia.JetLiveView.Model.JetLiveView(null, true);
            model.SetInterfaceParam(new Solnolia.Jet64DotNet.Jet32.INTERFACEPARAMWDotNet
            {
                nControllerType = 24,
                ulIPAddress = BitConverter.ToUInt32(IPAddress.Loopback.GetAddressBytes(), 0),
                wPortAddress = 50000
            });
            model.Online = true;
            // A local reference keeps the opened connection object so its state can still be
            // checked after Close.
            var connection = model.Connection;
            Assert.Equal(Solnolia.Common.Jet32.JetConnectionState.Open, connection.ConnectionState);
            model.Close();
            Assert.Equal(Solnolia.Common.Jet32.JetConnectionState.Closed, connection.ConnectionState);
        }

        [Fact]
        public void ConnectionStateWithoutInterfaceReadsClosed()
        {
            var model = new Solnolia.JetLiveView.Model.JetLiveView(null, true);
            // With no interface set, the state reads Closed rather than failing.
            Assert.Equal(Solnolia.Common.Jet32.JetConnectionState.Closed, model.ConnectionState);
        }

        [Fact]
        public void StringValueBeginningWithHexPrefixKeepsItsText()
        {
            // A string that begins like a hex literal is taken as plain text: neither flag is
            // raised and the text stays unchanged.
            var variable = new Variable(SymbolType.otSTRING, AccessMode.acABSOLUTE, 0x40);
            var value = variable.CreateValue("0x10 to 0x20", out bool wrongFormat, out bool overflow);
            Assert.False(wrongFormat || overflow);
            Assert.Equal("0x10 to 0x20", value.StringValue);
        }
    }
}
