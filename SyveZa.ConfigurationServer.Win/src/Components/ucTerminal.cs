/*
 * Shows one terminal as a tile: an icon for its connection state above its host name and IP
 * address. Both constructors build the child controls, set the two labels and start in the
 * disconnected image. Connected and Disconnected only swap the icon. Mouse enter and leave on any
 * of the three children toggle one shared light-blue highlight, and double-clicks on them all go
 * to showTerminalInfo.
 */
using System;
using System.Windows.Forms;

namespace SyveZa.ConfigurationServer.Win.Components
{
    public partial class ucTerminal : UserControl
    {
        public ucTerminal()
        {
            InitializeComponent();
            // Overwrites the designer's sample label text with fixed defaults for a terminal whose
            // address and name are not yet known.
            lblIpaddress.Text = "0.0.0.0";
            lblTerminalName.Text = "Unknown";
            // Must come after InitializeComponent, because imageList1 is created there and
            // Disconnected reads its images.
            Disconnected();
        }

        public ucTerminal(string _hostname, string _ipaddress)
        {
            InitializeComponent();
            lblIpaddress.Text = _ipaddress;
            lblTerminalName.Text = _hostname;
            Disconnected();
        }
        public void Connected()
        {
          // Index 0 is the image the designer keys "terminal_connected.png", and index 1 is
          // "terminal_disconnected.png".
          picTerminal.Image= imageList1.Images[0];
        }

        public void Disconnected()
        {
           picTerminal.Image= imageList1.Images[1];
        }
 
        //change Color of the selected terminal to Light blue 
        public void focus()
        {
            picTerminal.BackColor = System.Drawing.Color.LightBlue;
            // The labels copy the picture's color so the whole tile changes at once; the control's
            // own background stays white from the designer.
            lblIpaddress.BackColor = picTerminal.BackColor;
            lblTerminalName.BackColor = picTerminal.BackColor;
        }

        //return back colors to the white 
        public void lostFocus()
        {
            picTerminal.BackColor = System.Drawing.Color.White;
            lblIpaddress.BackColor = picTerminal.BackColor;
            lblTerminalName.BackColor = picTerminal.BackColor;
        }


        public void showTerminalInfo()
        {
         
        }
        
        #region UI Events 

        private void ucTerminal_DoubleClick(object sender, EventArgs e)
        {

        }

        private void picTerminal_DoubleClick(object sender, EventArgs e)
        {
            showTerminalInfo();

        }

        private void lblTerminalName_DoubleClick(object sender, EventArgs e)
        {
           
            showTerminalInfo();
        }

        private void lblIpaddress_DoubleClick(object sender, EventArgs e)
        {
            showTerminalInfo();
        }


        //call focus when mouseEnter
        private void picTerminal_MouseEnter(object sender, EventArgs e)
        {
            // Each child needs its own handlers because the mouse events fire on the child under
            // the pointer.
            focus();
        }

        //call lostFocus when MouseLeave
        private void picTerminal_MouseLeave(object sender, EventArgs e)
        {
            lostFocus();
        }  

        //call focus when mouseEnter
        private void lblTerminalName_MouseEnter(object sender, EventArgs e)
        {
            focus();
        }
        
        //call lostFocus when MouseLeave
        private void lblTerminalName_MouseLeave(object sender, EventArgs e)
        {
            lostFocus();
        }

        //call focus when mouseEnter
        private void lblIpaddress_MouseEnter(object sender, EventArgs e)
        {
            focus();
        }

        //call lostFocus when MouseLeave
        private void lblIpaddress_MouseLeave(object sender, EventArgs e)
        {
            lostFocus();
        }
        #endregion



        


    }
}
