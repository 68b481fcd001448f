using System.Drawing;
using System.Windows.Forms;
using SyveZa.ConfigurationServer.Win.Components;
using Xunit;

namespace SyveZa.ConfigurationServer.Tests
{
    /// <summary>
    /// The tile needs no database, so the class does not derive from TestDb.
    /// </summary>
    [Trait("Category", "NoDatabase")]
    public class TerminalTileTests
    {
        private static Color shown(ucTerminal tile)
        {
            PictureBox picture = (PictureBox)tile.Controls["picTerminal"];
            return ((Bitmap)picture.Image).GetPixel(16, 16);
        }

        [Fact]
        public void ATileSwitchesBetweenTheDisconnectedAndConnectedImages()
        {
            ucTerminal tile = new ucTerminal("Front desk", "192.0.2.7");
            Assert.Equal("Front desk", tile.Controls["lblTerminalName"].Text);
            Color disconnected = shown(tile);
            tile.Connected();
            Color connected = shown(tile);
            Assert.NotEqual(disconnected, connected);
            tile.Disconnected();
            Assert.Equal(disconnected, shown(tile));
            Assert.Equal(disconnected, shown(new ucTerminal()));
            Assert.Equal("0.0.0.0", new ucTerminal().Controls["lblIpaddress"].Text);
        }
    }
}
