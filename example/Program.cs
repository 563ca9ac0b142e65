using System;
using System.Drawing;
using System.Windows.Forms;
using OblaDex;

static class Program
{
    /// <summary>Shows an Avatar for each initials given (JD and MK when none are) and a StatusPill.</summary>
    [STAThread]
    static void Main(string[] args)
    {
        var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(12) };
        foreach (var initials in args.Length > 0 ? args : new[] { "JD", "MK" })
            flow.Controls.Add(new Avatar { Initials = initials, Size = new Size(40, 40) });
        flow.Controls.Add(new StatusPill { Width = 120 });
        var form = new Form { Text = "OblaDex", ClientSize = new Size(360, 120) };
        form.Controls.Add(flow);
        Application.Run(form);
    }
}
