// Plain stand-in for the MiviTro CAD library (MiviTro.Professional.vdCommandLine): the command line control
// that the pop-up command list (005 PopUp.cs) serves.
using System;
using System.Drawing;
using System.Windows.Forms;
using MiviTro.Generics;

namespace MiviTro.Professional.vdCommandLine
{
    /// <summary>Where the pop-up list of commands shows: below or above the text box.</summary>
    public enum PopupFormShowBelow
    {
        Below = 0,
        Above = 1
    }

    /// <summary>
    /// A text box where the user types commands. The known commands are in mcommands; a command
    /// posted for execution is raised through CommandExecute.
    /// </summary>
    public partial class vdCommandLine : UserControl
    {
        /// <summary>One command the command line knows: its name and the icon shown beside it.</summary>
        public partial class Command
        {
            public Command() { }
            public Command(string mainCommand, Image icon) { MainCommand = mainCommand; Icon = icon; }

            public string MainCommand { get; set; } = "";
            public Image Icon { get; set; }

            /// <summary>Other names the command can be typed as.</summary>
            public vdArray<string> ShortCuts { get; set; } = new vdArray<string>();

            public override string ToString() { return MainCommand; }
        }

        internal vdArray<Command> mcommands = new vdArray<Command>();
        internal bool mUseTextChanged = true;

        public vdCommandLine()
        {
            UserText = new TextBox() { Dock = DockStyle.Fill };
            Controls.Add(UserText);
        }

        /// <summary>The box the user types in.</summary>
        public TextBox UserText { get; private set; }

        /// <summary>Whether typing shows the pop-up list of matching commands.</summary>
        public bool EnablePopupForm { get; set; } = true;

        /// <summary>Whether the pop-up list shows the commands' icons.</summary>
        public bool PopupFormShowIcons { get; set; } = true;

        /// <summary>Raised with the command's text when a command is executed.</summary>
        public event EventHandler<string> CommandExecute;

        /// <summary>Executes the command once the current message has been handled.</summary>
        public void PostExecuteCommand(string command)
        {
            if (IsHandleCreated)
                BeginInvoke(new Action(() => CommandExecute?.Invoke(this, command)));
            else
                CommandExecute?.Invoke(this, command);
        }
    }
}
