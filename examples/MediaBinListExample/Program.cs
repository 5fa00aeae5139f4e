/*
 * Example: puts the files given on the command line into a media bin and shows them in a media
 * bin list view on a form.
 */
using System;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Service;

namespace MediaBinListExample
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			MediaBinComponent bin = new MediaBinComponent();
			bin.InsertMediaRange(-1, args);

			Form form = new Form();
			form.Text = "Media bin";
			form.Width = 900;
			form.Height = 500;
			MediaBinListViewControl list = new MediaBinListViewControl();
			list.BeginInit();
			list.Dock = DockStyle.Fill;
			list.View = View.Details;
			list.Selecting = MediaBinListViewSelecting.Standard;
			list.MediaBinService = bin;
			form.Controls.Add(list);
			list.EndInit();
			Application.Run(form);
		}
	}
}
