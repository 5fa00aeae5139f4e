/*
 * Exercises MediaBinListViewControl, the list view bound to a MediaBinComponent, along with the
 * timecode and column-service helpers it uses. WithList hosts the control on a form and runs a
 * test's steps one at a time from timers, so the control's idle passes fill and update the list
 * between steps. It closes the form and rethrows after the first failure. Raise invokes the list
 * view's protected OnXxx handlers by reflection to simulate clicks, keys and drags without real
 * input. The tests check that rows, columns, sorting, selection, checkboxes, drag and drop,
 * renames, owner drawing and transcode colouring keep step with the bin's clips, selection and
 * caret.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;

namespace AngoExchange.Tests
{
	public class MediaListTests
	{
		/// <summary>
		/// Builds an in-memory clip whose height is half its width and whose duration is always ten
		/// seconds: rate*10 frames at 1000/(rate*1000) s each. With rate 25 that is 250 frames of
		/// 1/25 s, and FrameRate is 25000/1000.
		/// </summary>
		static MediaClip Clip(string output, int width, double rate)
		{
			var clip = new MediaClip { FileName = "/media/" + output, OutputFileName = output };
			clip.VideoStreamInf = new VideoStreamInfo
			{
				Size = new Size(width, width / 2),
				FrameRate = new Rational((long)(rate * 1000), 1000),
				PixelAspectRatio = new Rational(1, 1),
				Duration = TimeCode.From((long)(rate * 10), new Rational(1000, (long)(rate * 1000))),
			};
			return clip;
		}

		/// <summary>
		/// Shows the control on a form, joined as a caller joins it (BeginInit, the bin, EndInit),
		/// lets the idle pass fill it, runs the test and closes the form.
		/// </summary>
		static void WithList(MediaBinComponent bin, Action<MediaBinListViewControl> setup, params Action<MediaBinListViewControl, ListView>[] steps)
		{
			UiThread.Run(() =>
			{
				using (var form = new Form { Width = 800, Height = 500 })
				{
					// setup runs between BeginInit and EndInit, so properties like View and
					// Selecting are set before the control finishes joining.
					var control = new MediaBinListViewControl { Dock = DockStyle.Fill };
					control.BeginInit();
					control.MediaBinService = bin;
					setup?.Invoke(control);
					form.Controls.Add(control);
					control.EndInit();
					Exception error = null;
					int step = 0;
					Action next = null;
					// next runs one step and then schedules the following one through Later, so
					// the message loop and idle passes run in between; after the last step or the
					// first exception it closes the form, which ends Application.Run.
					next = () =>
					{
						try
						{
							// The inner ListView is fetched again for each step as the control's
							// first ListView child.
							steps[step++](control, control.Controls.OfType<ListView>().First());
							if (step < steps.Length) { Later(next); return; }
						}
						catch (Exception ex) { error = ex; }
						form.Close();
					};
					form.Shown += (s, e) => Later(next);
					Application.Run(form);
					// A failure caught inside the message loop is rethrown here, after
					// Application.Run has returned, so it fails the test.
					if (error != null) throw error;
				}
			});
		}

		/// <summary>Runs the action from the message loop after the idle passes of the next moments.</summary>
		internal static void Later(Action action, int milliseconds = 300)
		{
			// The timer disposes itself on its first tick before running the action, so the action
			// runs once; the default delay is 300 ms.
			var timer = new Timer { Interval = milliseconds };
			timer.Tick += (s, e) => { timer.Dispose(); action(); };
			timer.Start();
		}

		/// <summary>Delivers an event to the list view as Windows Forms would (its protected OnXxx).</summary>
		static void Raise(Control control, string name, EventArgs e)
		{
			// Searches from the runtime type upward for a non-public instance method named On plus
			// the event name that takes the argument's runtime type, and invokes the first one
			// found; if none is found it throws MissingMethodException.
			for (Type t = control.GetType(); t != null; t = t.BaseType)
			{
				var method = t.GetMethod("On" + name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { e.GetType() }, null);
				if (method != null) { method.Invoke(control, new object[] { e }); return; }
			}
			throw new MissingMethodException(name);
		}

		static string[] Names(ListView list)
		{
			return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
		}

		static string[] Outputs(IEnumerable<MediaClip> clips)
		{
			return clips.Select(c => c.OutputFileName).ToArray();
		}

		[Fact]
		public void ListShowsTheBinsClipsWithTheirDetails()
		{
			var bin = new MediaBinComponent();
			MediaClip b = Clip("b.mp4", 1920, 25);
			b.CutInTimeCode = TimeCode.From(50, new Rational(1, 25));
			bin.BinClips.ClearAddRange(new[] { b, Clip("a.mp4", 1280, 50) });
			WithList(bin, c => c.View = View.Details, (control, list) =>
			{
				// b was added before a, yet rows are expected in name order, each showing the
				// output name without its extension.
				Assert.Equal(new[] { "a", "b" }, Names(list));
				string[] texts = list.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
				string[] headers = list.Columns.Cast<ColumnHeader>().Select(h => h.Text).ToArray();
				// Expected cells for b: name, folder of FileName, 1920x960 with a p suffix,
				// ten-second duration, frame rate to three decimals, pixel aspect, full path, and
				// a cut-in of 50 frames at 1/25 s shown as 00:00:02:00.
				Assert.Equal(new[] { "b", "/media", "1920x960p", "00:00:10:00", "25.000", "1.000", "/media/b.mp4", "00:00:02:00" }, texts.Take(8).ToArray());
				// The last column is expected to hold the clip's GID, compared case-insensitively.
				Assert.Equal(b.GID.ToString().ToUpperInvariant(), texts[headers.Length - 1].ToUpperInvariant());
			});
		}

		[Fact]
		public void ColumnClickSortsAndTheSortingPropertiesAgree()
		{
			var bin = new MediaBinComponent();
			bin.BinClips.ClearAddRange(new[] { Clip("a.mp4", 640, 25), Clip("b.mp4", 1920, 50), Clip("c.mp4", 1280, 30) });
			WithList(bin, c => c.View = View.Details, (control, list) =>
			{
				// Column 4 is frame rate, so 25, 30 and 50 sort ascending as a, c, b; a second
				// click on the same column flips the order to descending, and SetColumnSorting(0,
				// Descending) sorts by name in reverse.
				Raise(list, "ColumnClick", new ColumnClickEventArgs(4));
				Assert.Equal(4, control.SortColumnIndex);
				Assert.Equal(new[] { "a", "c", "b" }, Names(list));
				Raise(list, "ColumnClick", new ColumnClickEventArgs(4));
				Assert.Equal(SortOrder.Descending, control.SortColumnOrder);
				Assert.Equal(new[] { "b", "c", "a" }, Names(list));
				control.SetColumnSorting(0, SortOrder.Descending);
				Assert.Equal(0, control.SortColumnIndex);
				Assert.Equal(new[] { "c", "b", "a" }, Names(list));
			});
		}

		[Fact]
		public void SelectionFollowsTheRowsAndTheBin()
		{
			var bin = new MediaBinComponent();
			MediaClip a = Clip("a.mp4", 640, 25), b = Clip("b.mp4", 640, 25), c = Clip("c.mp4", 640, 25);
			bin.BinClips.ClearAddRange(new[] { a, b, c });
			WithList(bin, c1 => c1.Selecting = MediaBinListViewSelecting.Standard,
				(control, list) =>
				{
					// In Standard mode, selecting rows 1 and 2 is expected, after the idle pass,
					// to put b and c into bin.SelectedClips and the caret on one of them.
					list.Items[1].Selected = true;
					list.Items[2].Selected = true;
				},
				(control, list) =>
				{
					Assert.Equal(new[] { "b.mp4", "c.mp4" }, Outputs(bin.SelectedClips));
					Assert.Contains(bin.CaretClip, new[] { b, c });
					// Changing the bin's selection directly is expected to leave only row 0
					// selected in the list at the next step.
					bin.SelectedClips.ClearAddRange(new[] { a });
				},
				(control, list) =>
				{
					Assert.Equal(new[] { 0 }, list.SelectedIndices.Cast<int>().ToArray());
					// Ctrl+A, delivered on key-up, is expected to select all three clips in both
					// the bin and the list.
					Raise(list, "KeyUp", new KeyEventArgs(Keys.Control | Keys.A));
					Assert.Equal(3, bin.SelectedClips.Count);
					Assert.Equal(3, list.SelectedIndices.Count);
				});

			// The bin is shared with the second list, so its selection is emptied before checkbox
			// mode starts.
			bin.SelectedClips.ClearAddRange(new MediaClip[0]);
			WithList(bin, c2 => c2.Selecting = MediaBinListViewSelecting.Checkbox,
				(control, list) =>
				{
					Assert.True(list.CheckBoxes);
					// The click lands 4 px in from row 2's left edge at half its height, where the
					// checkbox is expected; checking the row is expected to select clip c.
					Rectangle box = list.Items[2].GetBounds(ItemBoundsPortion.Entire);
					Raise(list, "MouseClick", new MouseEventArgs(MouseButtons.Left, 1, box.X + 4, box.Y + box.Height / 2, 0));
				},
				(control, list) =>
				{
					Assert.Equal(new[] { "c.mp4" }, Outputs(bin.SelectedClips));
					// Setting the bin's selection is expected to check rows a and b and leave c
					// unchecked.
					bin.SelectedClips.ClearAddRange(new[] { a, b });
				},
				(control, list) => Assert.Equal(new[] { true, true, false }, list.Items.Cast<ListViewItem>().Select(i => i.Checked).ToArray()));
		}

		[Fact]
		public void BinSelectionHighlightsTheRowThatShowsTheClip()
		{
			var bin = new MediaBinComponent();
			MediaClip zeta = Clip("zeta.mp4", 640, 25);
			bin.BinClips.ClearAddRange(new[] { Clip("alpha.mp4", 640, 25), zeta, Clip("mid.mp4", 640, 25) });
			WithList(bin, c => { c.View = View.Details; c.Selecting = MediaBinListViewSelecting.Standard; }, (control, list) =>
			{
				// Rows are expected in name order (alpha, mid, zeta) while zeta is bin index 1, so
				// the highlight must follow the clip rather than its index.
				bin.SelectedClips.ClearAddRange(new[] { zeta });
				Assert.Equal(new[] { "zeta" }, list.SelectedItems.Cast<ListViewItem>().Select(i => i.Text).ToArray());
			});
		}

		[Fact]
		public void ReorderedIconRowsKeepOneRowPerClip()
		{
			var bin = new MediaBinComponent();
			bin.BinClips.ClearAddRange(new[] { Clip("alpha.mp4", 640, 25), Clip("zeta.mp4", 640, 25), Clip("notes.mp4", 640, 25) });
			// Steps: reorder the bin while in LargeIcon view, switch to Details, then expect each
			// clip exactly once and in name order.
			WithList(bin, c => c.View = View.LargeIcon,
				(control, list) => bin.BinClips.ClearAddRange(new[] { bin.BinClips[1], bin.BinClips[0], bin.BinClips[2] }),
				(control, list) => control.View = View.Details,
				(control, list) => Assert.Equal(new[] { "alpha", "notes", "zeta" }, Names(list)));
		}

		[Fact]
		public void AnUnlinkedListShowsNoRowsAndStillOffersItsMenu()
		{
			var bin = new MediaBinComponent();
			bin.BinClips.ClearAddRange(new[] { Clip("a.mp4", 640, 25) });
			int menus = 0;
			WithList(bin, null,
				(control, list) =>
				{
					// The selected row is queued for the idle pass, which then finds no bin.
					list.Items[0].Selected = true;
					// Unlinking is expected to empty the list, yet a right mouse-down should still
					// raise ContextMenu once.
					control.MediaBinService = null;
				},
				(control, list) =>
				{
					Assert.Empty(list.Items);
					control.ContextMenu += (s, e) => menus++;
					Raise(list, "MouseDown", new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
					Assert.Equal(1, menus);
				});
		}

		[Fact]
		public void HitTestOutsideTheListIsNoHit()
		{
			WithList(new MediaBinComponent(), null, (control, list) =>
			{
				// HitTest is non-public and invoked by reflection at a point outside the client
				// area; it is expected to return info with a null Item rather than throw.
				var hit = (ListViewHitTestInfo)typeof(MediaBinListViewControl).GetMethod("HitTest", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { new Point(-5, -5) });
				Assert.Null(hit.Item);
			});
		}

		[Fact]
		public void DeleteKeyRemovesClipsAndLabelEditRenames()
		{
			var bin = new MediaBinComponent();
			MediaClip a = Clip("a.mp4", 640, 25), b = Clip("b.mp4", 640, 25), c = Clip("c.mp4", 640, 25);
			bin.BinClips.ClearAddRange(new[] { a, b, c });
			WithList(bin, null,
				(control, list) =>
				{
					list.Items[0].Selected = true;
					// Delete on key-up is expected to remove the selected clip a from the bin and
					// the list.
					Raise(list, "KeyUp", new KeyEventArgs(Keys.Delete));
				},
				(control, list) =>
				{
					Assert.Equal(new[] { "b.mp4", "c.mp4" }, Outputs(bin.BinClips));
					Assert.Equal(new[] { "b", "c" }, Names(list));
					// Renaming b to "c.mov" is expected to be cancelled because of c.mp4, while
					// "d" is accepted and keeps the clip's .mp4 extension.
					var taken = new LabelEditEventArgs(0, "c.mov");
					Raise(list, "AfterLabelEdit", taken);
					Assert.True(taken.CancelEdit);
					var free = new LabelEditEventArgs(0, "d");
					Raise(list, "AfterLabelEdit", free);
					Assert.False(free.CancelEdit);
					Assert.Equal("d.mp4", b.OutputFileName);
				},
				(control, list) =>
				{
					// Deleting the last row makes the kept row before it the caret.
					MediaClip kept = (MediaClip)list.Items[0].Tag;
					list.SelectedIndices.Clear();
					list.Items[1].Selected = true;
					Raise(list, "KeyUp", new KeyEventArgs(Keys.Delete));
					// Only the kept clip is expected to remain in the bin.
					Assert.Equal(new[] { kept }, bin.BinClips.ToArray());
					Assert.Same(kept, bin.CaretClip);
				});
		}

		static string TempImage()
		{
			// Writes a 64x48 PNG under a unique temp name; every caller deletes it in a finally
			// block.
			string image = Path.Combine(Path.GetTempPath(), "list-" + Guid.NewGuid() + ".png");
			using (var bmp = new Bitmap(64, 48)) bmp.Save(image, System.Drawing.Imaging.ImageFormat.Png);
			return image;
		}

		[Fact]
		public void DroppedFilesAreInsertedAndADragWithinTheListMovesClips()
		{
			var bin = new MediaBinComponent();
			MediaClip a = Clip("a.mp4", 640, 25), b = Clip("b.mp4", 640, 25);
			bin.BinClips.ClearAddRange(new[] { a, b });
			string image = TempImage();
			try
			{
				WithList(bin, c => c.Selecting = MediaBinListViewSelecting.Standard,
					(control, list) =>
					{
						// Files dropped before the first row (a) go in at the top; only media files count.
						var files = new DataObject();
						// One image and one text file are dropped; DragOver is expected to offer
						// Copy, and only the image is expected to be inserted, measured as 64x48.
						files.SetFileDropList(new System.Collections.Specialized.StringCollection { image, "/tmp/notes.txt" });
						// The point lies 2 px inside row 0 and is converted to screen coordinates,
						// the coordinates DragEventArgs uses.
						Point at = list.PointToScreen(new Point(list.Items[0].Bounds.X + 2, list.Items[0].Bounds.Y + 2));
						var over = new DragEventArgs(files, 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.None);
						Raise(list, "DragOver", over);
						Assert.Equal(DragDropEffects.Copy, over.Effect);
						Raise(list, "DragDrop", new DragEventArgs(files, 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.Copy));
						Assert.Equal(new[] { Path.GetFileName(image), "a.mp4", "b.mp4" }, Outputs(bin.BinClips));
						Assert.Equal(new Size(64, 48), bin.BinClips[0].VideoStreamInf.Size);
					},
					(control, list) =>
					{
						// The list's own drag (as its DoDragDrop delivers it): b is dropped before a.
						Assert.Equal(new[] { "a", "b" }, Names(list).Take(2).ToArray());
						list.SelectedIndices.Clear();
						list.Items[1].Selected = true;
						var drag = new MediaBinListViewControl.DragData(control, list.Items[1]);
						// The private DragStarted field is set by reflection so the list treats
						// the drop as its own drag; the effect is then expected to be All, and b
						// moves before a.
						typeof(MediaBinListViewControl).GetField("DragStarted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(control, true);
						Point at = list.PointToScreen(new Point(list.Items[0].Bounds.X + 2, list.Items[0].Bounds.Y + 2));
						var over = new DragEventArgs(new DataObject(drag), 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.None);
						Raise(list, "DragOver", over);
						Assert.Equal(DragDropEffects.All, over.Effect);
						Raise(list, "DragDrop", new DragEventArgs(new DataObject(drag), 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.All));
						Assert.Equal(new[] { Path.GetFileName(image), "b.mp4", "a.mp4" }, Outputs(bin.BinClips));
					});
			}
			finally
			{
				File.Delete(image);
			}
		}

		[Fact]
		public void IconViewsDrawStillImagesAndTheOfflineTile()
		{
			var bin = new MediaBinComponent();
			string image = TempImage();
			var drawn = new Dictionary<string, bool>();
			try
			{
				bin.InsertMediaRange(-1, new[] { image, "/none/lost.mp4" });
				WithList(bin, c =>
				{
					c.View = View.LargeIcon;
					// The handler draws through DefaultDrawImage and then records each clip's
					// Offline flag by output name; the empty first step gives an idle pass time to
					// draw.
					c.DrawImage += (s, e) =>
					{
						((MediaBinListViewControl)s).DefaultDrawImage(e);
						drawn[e.Clip.OutputFileName] = e.Offline;
					};
				},
				(control, list) => { },
				(control, list) =>
				{
					Assert.Equal(2, list.Items.Count);
					Assert.False(drawn[Path.GetFileName(image)]);
					// The image is expected to draw online and the absent lost.mp4 offline.
					Assert.True(drawn["lost.mp4"]);
				});
			}
			finally
			{
				File.Delete(image);
			}
		}

		[Fact]
		public void AViewChangeToIconsOwnerDrawsAndShowsTheOfflineTile()
		{
			var bin = new MediaBinComponent();
			bin.BinClips.ClearAddRange(new[] { Clip("lost.mp4", 640, 25) });
			WithList(bin, c => c.View = View.Details,
				(control, list) => control.View = View.LargeIcon,
				(control, list) =>
				{
					Assert.True(list.OwnerDraw);
					// The focused item is drawn into an off-screen bitmap, which starts fully
					// transparent, so an opaque pixel at the icon's centre shows the offline tile
					// was painted.
					list.Items[0].Focused = true;
					Rectangle icon = list.GetItemRect(0, ItemBoundsPortion.Icon);
					using (var screen = new Bitmap(list.Width, list.Height))
					{
						using (Graphics g = Graphics.FromImage(screen))
						{
							Raise(list, "DrawItem", new DrawListViewItemEventArgs(g, list.Items[0], list.Items[0].Bounds, 0, 0));
						}
						Assert.Equal(255, screen.GetPixel(icon.X + icon.Width / 2, icon.Y + icon.Height / 2).A);
					}
				});
		}

		[Fact]
		public void TranscodeStylesColourRowsAndAModifiedCommandRefreshesAClip()
		{
			var source = new MediaBinComponent();
			var target = new MediaBinComponent();
			MediaClip done = Clip("done.mp4", 640, 25), todo = Clip("todo.mp4", 640, 25);
			source.BinClips.ClearAddRange(new[] { done, todo });
			target.BinClips.ClearAddRange(new[] { new MediaClip { FileName = "/out/done.mp4", OutputFileName = "done.mp4", Status = MediaClip.StatusType.Online } });
			var export = new MediaExportBinServiceComponent { SourceMediaBin = source, TargetMediaBin = target };
			var command = new MedullaCommandComponentClr();
			WithList(source, c =>
			{
				c.ExportBinService = export;
				c.Style = MediaBinListViewStyle.TranscodeSource;
				c.ExportTextColor = Color.Red;
				c.MediaModifiedCommand = command;
			},
			(control, list) =>
			{
				Assert.Equal(new[] { "done", "todo" }, Names(list));
				Assert.NotEqual(Color.Red, list.Items[0].ForeColor);
				Assert.Equal(Color.Red, list.Items[1].ForeColor);
				todo.OutputFileName = "later.mp4";
				var args = new ValueSet();
				// Executing the command with the clip's GID under Medulla.ValueKey_ID is expected
				// to refresh that row so it shows the new name.
				new ValueSetObject(args).SetGuid(Medulla.ValueKey_ID, todo.GID);
				command.Execute(args);
			},
			(control, list) => Assert.Equal("later", list.Items[1].Text));
		}

		[Fact]
		public void TimeCodesAreShownAsSmpteTextAndLengthsAsTime()
		{
			// At 1001/30000 s per frame, 1800 frames show as 00:01:00:00 in plain SMPTE and as
			// 00:01:00;02 in drop-frame, which skips two frame numbers at minute 1. 17982 frames
			// are exactly ten drop-frame minutes. At 25 fps, drop-frame text stays plain: 90012 =
			// 3600*25 + 12.
			var ntsc = new Rational(1001, 30000);
			Assert.Equal("00:01:00:00", melveLia.MedullaClr.MediaClr.medml.MedullaMedia.SmpteTimeCodeTextFrom(TimeCode.From(1800, ntsc), melveLia.MedullaClr.MediaClr.medml.TimeCodeFormatType.Smpte));
			Assert.Equal("00:01:00;02", melveLia.MedullaClr.MediaClr.medml.MedullaMedia.SmpteTimeCodeTextFrom(TimeCode.From(1800, ntsc), melveLia.MedullaClr.MediaClr.medml.TimeCodeFormatType.SmpteDropFrame));
			Assert.Equal("00:10:00;00", melveLia.MedullaClr.MediaClr.medml.MedullaMedia.SmpteTimeCodeTextFrom(TimeCode.From(17982, ntsc), melveLia.MedullaClr.MediaClr.medml.TimeCodeFormatType.SmpteDropFrame));
			Assert.Equal("01:00:00:12", melveLia.MedullaClr.MediaClr.medml.MedullaMedia.SmpteTimeCodeTextFrom(TimeCode.From(90012, new Rational(1, 25)), melveLia.MedullaClr.MediaClr.medml.TimeCodeFormatType.SmpteDropFrame));
			Assert.Equal("", melveLia.MedullaClr.MediaClr.medml.MedullaMedia.SmpteTimeCodeTextFrom(new TimeCode(), melveLia.MedullaClr.MediaClr.medml.TimeCodeFormatType.Smpte));
			// TimeText turns seconds into m:ss.ff, or h:mm:ss.ff once an hour is reached: 3723 s
			// is 1:02:03.00.
			Assert.Equal("0:10.50", MediaPropertyComponent.TimeText(10.5));
			Assert.Equal("1:02:03.00", MediaPropertyComponent.TimeText(3723));
		}

		[Fact]
		public void ClipsDroppedFromAnotherListAreClonedOrHandedToPaste()
		{
			var sourceBin = new MediaBinComponent();
			MediaClip a = Clip("a.mp4", 640, 25);
			sourceBin.BinClips.ClearAddRange(new[] { a });
			var bin = new MediaBinComponent();
			bin.BinClips.ClearAddRange(new[] { Clip("x.mp4", 640, 25) });
			// Two drops from another list are expected to insert separate clones of a before x and
			// to select the dropped clip. Once a Paste handler is attached, a drop is expected to
			// go to that handler instead: the bin stays at three clips, and pasted.CB holds a
			// serialized under its GID.
			MediaBinListViewControl.PasteEventArgs pasted = null;
			using (var other = new MediaBinListViewControl())
			{
				other.BeginInit();
				other.MediaBinService = sourceBin;
				other.EndInit();
				// The item's Tag carries the clip that DragData hands to the receiving list.
				var item = new ListViewItem { Tag = a };
				WithList(bin, null, (control, list) =>
				{
					Point at = list.PointToScreen(new Point(list.Items[0].Bounds.X + 2, list.Items[0].Bounds.Y + 2));
					var data = new DataObject(new MediaBinListViewControl.DragData(other, item));
					for (int drop = 0; drop < 2; drop++)
					{
						Raise(list, "DragOver", new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.None));
						Raise(list, "DragDrop", new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.All));
					}
					Assert.Equal(new[] { "a.mp4", "a.mp4", "x.mp4" }, Outputs(bin.BinClips));
					Assert.NotSame(a, bin.BinClips[0]);
					Assert.Equal(new[] { "a.mp4" }, Outputs(bin.SelectedClips));

					control.Paste += (s, e) => pasted = e;
					Raise(list, "DragOver", new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.None));
					Raise(list, "DragDrop", new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.All, DragDropEffects.All));
					Assert.Equal(3, bin.BinClips.Count);
				});
			}
			Assert.Equal(new[] { a.GID }, pasted.CB.Keys);
			var copy = new MediaClip();
			copy.DeserializeValue(pasted.CB.Values.GetValueSet(a.GID));
			Assert.Equal("/media/a.mp4", copy.FileName);
		}

		/// <summary>
		/// A stub column service: ItemText returns its first column's text plus the index, and
		/// CompareItem returns indexA - indexB. Both throw on a null item so the collection's
		/// handling of failures can be seen.
		/// </summary>
		class Service : IListViewColumnService
		{
			public ListViewColumnDsc[] Columns { get; set; }
			public string ItemText(Guid columnID, int index, object handle) { return handle == null ? throw new InvalidOperationException() : Columns[0].Text + index; }
			public int CompareItem(Guid columnID, int indexA, object itemA, int indexB, object itemB) { return itemA == null ? throw new InvalidOperationException() : indexA - indexB; }
		}

		[Fact]
		public void ColumnServicesAreMergedAndRoutedByColumnId()
		{
			Guid x = Guid.NewGuid(), y = Guid.NewGuid();
			var services = new ListViewColumnServiceCollection
			{
				new Service { Columns = new[] { new ListViewColumnDsc("X", x, 10) } },
				new Service { Columns = new[] { new ListViewColumnDsc("Y", y, 20) } },
			};
			// Columns are expected to merge in service order and calls to be routed by column ID
			// (1 - 3 gives -2). A throwing service or an unknown ID is expected to yield "?" from
			// ItemText and 0 from CompareItem.
			Assert.Equal(new[] { x, y }, services.Columns.Select(c => c.ID).ToArray());
			Assert.Equal("Y3", services.ItemText(y, 3, "clip"));
			Assert.Equal(-2, services.CompareItem(x, 1, "a", 3, "b"));
			Assert.Equal("?", services.ItemText(x, 1, null));
			Assert.Equal("?", services.ItemText(Guid.NewGuid(), 1, "clip"));
			Assert.Equal(0, services.CompareItem(y, 1, null, 3, "b"));
		}
	}
}
