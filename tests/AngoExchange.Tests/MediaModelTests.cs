/*
 * Tests the media model mostly without UI. It covers MediaClipCollection lookups, unique output
 * names, serialization and import rules, and the value types (stream and file info, timecodes,
 * rationals, capture times, orientation). It also covers the bin's tracking of selection and
 * caret, and MediaProjectGearComponent linking a project to a bin. MediaProject and ProjectManager
 * at the end are small in-memory implementations of the project interfaces the gear component
 * reads. Pump runs a throwaway form's message loop so the gear component's deferred work can
 * happen inside a test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pProject;
using Xunit;

namespace AngoExchange.Tests
{
	public class MediaModelTests
	{
		static MediaClip Clip(string file, string output)
		{
			return new MediaClip { FileName = file, OutputFileName = output };
		}

		/// <summary>
		/// 300 frames at 1001/30000 s each last 10.01 s, which ToString is expected to print along
		/// with 29.97 fps.
		/// </summary>
		static VideoStreamInfo Stream()
		{
			return new VideoStreamInfo
			{
				Size = new Size(1920, 1080),
				Duration = TimeCode.From(300, new Rational(1001, 30000)),
				FrameRate = new Rational(30000, 1001),
				PixelAspectRatio = new Rational(1, 1),
				MediaFormat = MediaParam.MediaFormat_BGR_UNIT8,
			};
		}

		/// <summary>Runs the UI thread's message loop for the given time.</summary>
		static void Pump(int milliseconds)
		{
			// The timer closes the hidden form after the given time, ending Application.Run; both
			// are disposed on return.
			using (var form = new Form { ShowInTaskbar = false })
			using (var timer = new Timer { Interval = milliseconds })
			{
				timer.Tick += (s, e) => form.Close();
				timer.Start();
				Application.Run(form);
			}
		}

		// Job 1: lookups and unique output names.
		[Fact]
		public void ClipCollectionFindsClipsAndMakesOutputNamesUnique()
		{
			var clips = new MediaClipCollection();
			MediaClip a = Clip("/in/a.mp4", "out/clip.mp4");
			MediaClip b = Clip("/in/b.mp4", "out/clip (2).mp4");
			clips.Add(a);
			clips.Add(b);

			Assert.Same(a, clips.FindByFileName("/in/a.mp4"));
			Assert.Same(b, clips.FindByOutputFileName("out/clip (2).mp4"));
			Assert.Same(b, clips.FindByGID(b.GID));
			Assert.True(clips.ContainsFileName("/in/b.mp4"));
			// With the flag true, other/clip.mov is expected to count as present, although it
			// shares only the base name clip with out/clip.mp4; with false it does not.
			Assert.True(clips.ContainsOutputFileName("other/clip.mov", true));
			Assert.False(clips.ContainsOutputFileName("other/clip.mov", false));
			// clip and clip (2) are taken, so the next free counter is 3, joined with
			// Path.Combine; a free name is returned unchanged.
			Assert.Equal(Path.Combine("out", "clip (3).mp4"), MediaClipCollection.FindUniqueOutputFileName(clips, "out/clip.mp4"));
			Assert.Equal("new.mp4", MediaClipCollection.FindUniqueOutputFileName(clips, "new.mp4"));
		}

		// Job 2: serialization and import rules.
		[Fact]
		public void ClipsSurviveSerializationAndImportFollowsItsRules()
		{
			var source = new MediaClipCollection();
			MediaClip a = Clip("/in/a.mp4", "a.mp4");
			a.VideoStreamInf = Stream();
			a.CutInTimeCode = TimeCode.From(10, new Rational(1001, 30000));
			a.Properties[MediaParam.ValueType_CameraTypeProperty] = MediaParam.CameraType_Spherical;
			MediaClip b = Clip("/in/b.mp4", "b.mp4");
			source.Add(a);
			source.Add(b);
			var writer = new MedullaSerialization();
			source.SerializeValue(writer, new ExportMediaClipCollectionInfo());

			// a is here already, with b's output name taken by another clip: a gets a new GID,
			// b keeps its GID but gets a unique name; both go in at index 1.
			var target = new MediaClipCollection();
			MediaClip first = Clip("/x.mp4", "x.mp4");
			target.Add(first);
			target.Add(new MediaClip { GID = a.GID, FileName = "/old.mp4", OutputFileName = "b.mp4" });
			int modified = 0;
			target.Modified += (s, e) => modified++;
			var info = new ImportMediaClipCollectionInfo { InsertIndex = 1 };
			target.DeserializeValue(writer, info);

			// The whole import is expected to raise Modified once.
			Assert.Equal(1, modified);
			Assert.Equal(4, target.Count);
			Assert.Same(first, target[0]);
			MediaClip a2 = target[1];
			MediaClip b2 = target[2];
			Assert.Equal("/in/a.mp4", a2.FileName);
			Assert.NotEqual(a.GID, a2.GID);
			Assert.True(a.VideoStreamInf.Equals(a2.VideoStreamInf));
			Assert.True(a.CutInTimeCode == a2.CutInTimeCode);
			Assert.Equal(MediaParam.CameraType_Spherical, a2.Properties[MediaParam.ValueType_CameraTypeProperty]);
			Assert.Equal(b.GID, b2.GID);
			Assert.Equal("b (2).mp4", b2.OutputFileName);
			// ClipInfos record each imported clip's original and resulting GID; NewClips is
			// expected to list only b.
			Assert.Equal(new[] { a.GID, b.GID }, new[] { info.ClipInfos[0].OriginalGID, info.ClipInfos[1].OriginalGID });
			Assert.Equal(a2.GID, info.ClipInfos[0].CurrentGID);
			Assert.Equal(new[] { b.GID }, info.NewClips.ToArray());

			// IgnoreNewClips and IgnoreExistClips leave both out.
			var skip = new ImportMediaClipCollectionInfo { IgnoreNewClips = true, IgnoreExistClips = true };
			var other = new MediaClipCollection();
			other.Add(new MediaClip { GID = a.GID, OutputFileName = "z.mp4" });
			other.DeserializeValue(writer, skip);
			Assert.Equal(1, other.Count);
			Assert.Equal(new[] { a.GID, Guid.Empty }, new[] { skip.ClipInfos[0].CurrentGID, skip.ClipInfos[1].CurrentGID });
			// With both ignore flags set, nothing is added, and b is expected in IgnoredNewClips.
			Assert.Equal(new[] { b.GID }, skip.IgnoredNewClips.ToArray());

			// An output name that differs from one present only in case clashes too.
			var cased = new MediaClipCollection();
			cased.Add(Clip("/c.mp4", "B.mp4"));
			cased.DeserializeValue(writer, null);
			// With no info the clips are appended, so b is at index 2 and renamed against B.mp4.
			Assert.Equal("b (2).mp4", cased[2].OutputFileName);

			// Two clips that share an output name already don't stop an import.
			var twice = new MediaClipCollection();
			twice.Add(Clip("/c.mp4", "b.mp4"));
			twice.Add(Clip("/d.mp4", "B.mp4"));
			twice.DeserializeValue(writer, null);
			// The two existing clips already share a name, yet the import goes on, and b at index
			// 3 still gets b (2).mp4.
			Assert.Equal("b (2).mp4", twice[3].OutputFileName);

			// The value-set form keeps each clip under its GID.
			var set = new ValueSet();
			// CollectClips writes each clip into the set; importing into an empty collection is
			// expected to keep both GIDs and record them as ContainerItemKey.
			source.CollectClips(set);
			var copy = new MediaClipCollection();
			var collected = new ImportMediaClipCollectionInfo();
			copy.DeserializeCollection(set, collected);
			Assert.Equal(new[] { a.GID, b.GID }, new[] { copy[0].GID, copy[1].GID });
			Assert.Equal(new[] { a.GID, b.GID }, new[] { collected.ClipInfos[0].ContainerItemKey, collected.ClipInfos[1].ContainerItemKey });
			twice.DeserializeCollection(set, null);
			// Importing the set into twice is expected to add nothing, leaving four clips.
			Assert.Equal(4, twice.Count);
		}

		// Job 3: the value types.
		[Fact]
		public void StreamAndFileInfosRoundTripAndCompareAsWritten()
		{
			VideoStreamInfo stream = Stream();
			stream.CodecName = "h264";
			var set = new ValueSet();
			stream.SerializeValue(new ValueSetObject(set));
			var read = new VideoStreamInfo();
			read.DeserializeValue(new ValueSetObject(set));
			Assert.True(stream.Equals(read));
			// The read copy is expected to equal the original through instance Equals but not
			// through the static Equal until CodecName matches.
			Assert.False(VideoStreamInfo.Equal(stream, read));
			read.CodecName = "h264";
			Assert.True(VideoStreamInfo.Equal(stream, read));
			Assert.Equal("Size: 1920x1080 Duration: 10.01 FrameRate: 29.97", stream.ToString());

			var file = new MediaFileInfo { CaptureDateTime = new MedullaDateTime { Ticks = 636000000000000000, GmtOffset = 60 } };
			var writer = new MedullaSerialization();
			file.SerializeValue(writer);
			// The written record is committed and record 0 selected before it is read back.
			writer.CommitContinue();
			writer.Select(0);
			var fileRead = new MediaFileInfo();
			fileRead.DeserializeValue(writer);
			Assert.True(file.Equals(fileRead));
			Assert.False(file.Equals(new MediaFileInfo()));

			// Orientation3D(5.0f) is expected to equal Default; moving Center makes a copy differ.
			Assert.True(Orientation3D.Default == new Orientation3D(5.0f));
			Orientation3D moved = Orientation3D.Default;
			moved.Center = Vector3D32f.One;
			Assert.True(moved != Orientation3D.Default);
			Assert.True(SphericalVideoCaptureMetric.Default == new VideoStreamInfo().SVCM);
		}

		/// <summary>
		/// The object type registered with the unit manager; it holds the clip it was created for.
		/// </summary>
		class Unit
		{
			public MediaClip Clip;
		}

		// Job 4: the project gear component.
		[Fact]
		public void GearComponentLinksTheProjectToTheBinAndFoldsNotifications()
		{
			var project = new MediaProject();
			MediaClip a = Clip("/a.mp4", "a.mp4"), b = Clip("/b.mp4", "b.mp4"), c = Clip("/c.mp4", "c.mp4");
			project.Clips.ClearAddRange(new[] { a, b, c });
			var manager = new ProjectManager();
			var bin = new MediaBinComponent();
			int projectChanged = 0, editingChanged = 0, targetChanged = 0;
			List<MediaClip> editing = null;
			object[] codecs = null;
			IMediaClipCollection binClips = null;
			UiThread.Run(() =>
			{
				using (var gear = new MediaProjectGearComponent())
				{
					gear.ProjectChanged += (s, e) => projectChanged++;
					gear.EditingClipsChanged += (s, e) => editingChanged++;
					gear.TargetClipPropertyChanged += (s, e) => targetChanged++;
					gear.SourceMediaBin = bin;
					gear.ProjectManager = manager;
					manager.CurrentProject = project;
					bin.SelectedClips.ClearAddRange(new[] { a, b });
					bin.CaretClip = c;
					// Pumping for 600 ms lets the gear apply the queued changes before
					// EditingClips is read.
					Pump(600);
					editing = new List<MediaClip>(gear.EditingClips);
					binClips = bin.BinClips;

					// The counter is reset so only the property write counts; one notification is
					// expected for all three clips.
					targetChanged = 0;
					gear.SetEditingTargetClipPropertyValue("Codec", "h264");
					codecs = gear.GetEditingTargetClipPropertyValue("Codec");
				}
			});
			// Several changes are expected to fold into one notification each. The bin is expected
			// to show the project's own clip collection while the gear is alive and to be empty
			// once it is disposed.
			Assert.Equal(new[] { 1, 1, 1 }, new[] { projectChanged, editingChanged, targetChanged });
			Assert.Same(project.Clips, binClips);
			Assert.Equal(0, bin.BinClips.Count);
			Assert.Equal(1, editingChanged);
			// Editing clips are expected to be the selection a, b followed by the caret c.
			Assert.Equal(new[] { a, b, c }, editing.ToArray());
			Assert.Equal(1, targetChanged);
			Assert.Equal(new object[] { "h264", "h264", "h264" }, codecs);
			// The value is expected to land in the project's per-clip target properties.
			Assert.Equal("h264", project.GetTargetClipProperties(b.GID).GetValue("Codec"));
		}

		[Fact]
		public void GearComponentObtainsClipObjectsThroughTheUnitManager()
		{
			var units = new MediaClipUnitManagerComponent();
			// Registers a factory that creates one Unit per clip.
			units.RegisterClipUnit(typeof(Unit), new MediaClipUnitRequirement(false, clip => new Unit { Clip = clip }));
			var bin = new MediaBinComponent();
			MediaClip a = Clip("/a.mp4", "a.mp4"), b = Clip("/b.mp4", "b.mp4");
			bin.BinClips.ClearAddRange(new[] { a, b });
			bin.SelectedClips.ClearAddRange(new[] { b });
			bin.CaretClip = a;
			using (var gear = new MediaProjectGearComponent { SourceMediaBin = bin, MediaClipUnitManager = units })
			{
				var objects = (Unit[])gear.GetProjectEditingClipObjects(typeof(Unit));
				// Objects are expected in the order selection then caret (b, a). Obtain is
				// expected to return the same object for b and null for an unregistered type.
				// Without a project manager, target properties are expected to throw.
				Assert.Equal(new[] { b, a }, new[] { objects[0].Clip, objects[1].Clip });
				Assert.Same(objects[0], gear.ObtainProjectClipObject(b, typeof(Unit)));
				Assert.Null(gear.ObtainProjectClipObject(b, typeof(string)));
				Assert.Throws<NullReferenceException>(() => gear.GetTargetClipProperties(a));
			}
		}

		// The rules the jobs rest on.
		[Fact]
		public void CollectionRaisesModifiedOncePerChangeAndKeepsItsGidIndex()
		{
			var clips = new MediaClipCollection();
			int modified = 0;
			clips.Modified += (s, e) => modified++;
			MediaClip a = Clip("/a", "a"), b = Clip("/b", "b");
			// AddRange raises Modified once, Exchange with the same order raises nothing, and a
			// new order raises once more.
			clips.AddRange(new[] { a, b });
			Assert.Equal(1, modified);
			clips.Exchange(new[] { a, b });
			Assert.Equal(1, modified);
			clips.Exchange(new[] { b, a });
			Assert.Equal(2, modified);
			Assert.Equal(new[] { b, a }, new List<MediaClip>(clips).ToArray());
			clips.RemoveRange(new[] { b });
			Assert.False(clips.ContainsGID(b.GID));
			// A clip with an existing GID is expected to throw ArgumentException, leaving the
			// count at 1.
			Assert.Throws<ArgumentException>(() => clips.Add(new MediaClip { GID = a.GID }));
			Assert.Equal(1, clips.Count);
			clips.ClearAddRange(new[] { b });
			Assert.False(clips.ContainsGID(a.GID));
			Assert.True(clips.ContainsGID(b.GID));
		}

		[Fact]
		public void UniqueOutputNameRestartsAfterATrailingCounter()
		{
			var clips = new MediaClipCollection();
			clips.Add(Clip("/a", "clip (7).mp4"));
			clips.Add(Clip("/b", "clip (2).mp4"));
			// The trailing counter (7) is stripped before searching, so with (2) taken the first
			// free name is clip (3).mp4.
			Assert.Equal("clip (3).mp4", MediaClipCollection.FindUniqueOutputFileName(clips, "clip (7).mp4"));
			Assert.Throws<NullReferenceException>(() => MediaClipCollection.FindUniqueOutputFileName(null, "x"));
		}

		[Fact]
		public void CollectionImportRejectsAnEmptyKey()
		{
			var set = new ValueSet();
			set.SetValueSet(Guid.Empty, new MediaClip().CreateAsValueSet(null));
			// A clip stored under an empty GUID key is expected to make the import throw.
			Assert.Throws<Exception>(() => new MediaClipCollection().DeserializeCollection(set, null));
		}

		[Fact]
		public void TimeCodesCountFramesAndAddInTheUnitsOfTheLeftSide()
		{
			Rational ntsc = new Rational(30000, 1001);
			// 2.0 s at 1001/30000 s per frame is 59.94 frames, rounded to 60; subtracting one Step
			// leaves 59 frames.
			TimeCode tc = TimeCode.FromRoundSeconds(2.0, ntsc.Inverse);
			Assert.Equal(60, tc.Value);
			tc.Value -= tc.Step;
			Assert.Equal(59 * 1001 / 30000.0, tc.Time, 9);

			TimeCode second = TimeCode.From(1, new Rational(1, 1));
			// Sums take the left side's units: 59 frames plus one second (29.97 frames) gives
			// 88.97, rounded to 89; 60 frames minus one second gives 30.03, rounded to 30.
			Assert.Equal(89, (tc + second).Value);
			Assert.Equal(30, (TimeCode.From(60, ntsc.Inverse) - TimeCode.From(1, new Rational(1, 1))).Value);
			Assert.True(TimeCode.IsDisabledOrInvalid(new TimeCode()));
			Assert.False(TimeCode.IsDisabledOrInvalid(TimeCode.Ntsc2997Frame0));
			// Rationals compare by value: 60000/2002 reduces to 30000/1001.
			Assert.True(new Rational(60000, 2002) == ntsc);
			Assert.True(Rational.IsDisabledOrInvalid(new Rational(0, 1)));
		}

		[Fact]
		public void CaptureTimeShowsTheLocalClockOfThePlaceItWasTaken()
		{
			// GmtOffset is in minutes, so -330 is -05:30. The ticks, 10:00 plus the 30 s added,
			// are expected to read locally as 04:30:30.
			var taken = new MedullaDateTime { Ticks = new DateTime(2020, 5, 1, 10, 0, 0).Ticks, GmtOffset = -330 };
			taken.AddSeconds(30);
			Assert.Equal(new DateTime(2020, 5, 1, 4, 30, 30), taken.ToLocaleDateTime());
			Assert.Equal("GMT-05:30", taken.GmtOffsetText());
			Assert.True(MedullaDateTime.IsDisabledOrInvalid(new MedullaDateTime()));
		}

		[Fact]
		public void BinKeepsSelectionAndCaretInStepWithItsClips()
		{
			var bin = new MediaBinComponent();
			string image = Path.Combine(Path.GetTempPath(), "bin-" + Guid.NewGuid() + ".png");
			using (var bmp = new Bitmap(4, 3)) bmp.Save(image, System.Drawing.Imaging.ImageFormat.Png);
			try
			{
				// The image, a nonexistent file and a second clip.mp4 from another folder are
				// added. The image is expected at 4x3, the absent file as Lost with no stream, and
				// the second clip.mp4 renamed to clip (2).mp4.
				bin.InsertMediaRange(-1, new[] { image, "/none/clip.mp4", "/other/clip.mp4" });
			}
			finally
			{
				File.Delete(image);
			}
			MediaClip img = bin.BinClips[0], lost = bin.BinClips[1], twin = bin.BinClips[2];
			Assert.Equal(new Size(4, 3), img.VideoStreamInf.Size);
			Assert.Null(lost.VideoStreamInf);
			Assert.Equal(MediaClip.StatusType.Lost, lost.Status);
			Assert.Equal("clip (2).mp4", twin.OutputFileName);
			// CLIP is expected to clash with clip.mp4 regardless of case and a/b to be refused for
			// its slash; twin is accepted and keeps .mp4.
			Assert.False(bin.CanRenameOutputFileName(twin, "CLIP"));
			Assert.False(bin.CanRenameOutputFileName(twin, "a/b"));
			Assert.True(bin.CanRenameOutputFileName(twin, "twin"));
			bin.RenameOutputFileName(twin, "twin");
			Assert.Equal("twin.mp4", twin.OutputFileName);

			// MoveBefore and MoveAfter are expected to reorder the clips in place.
			bin.MoveBefore(twin, img);
			Assert.Equal(new[] { twin, img, lost }, new List<MediaClip>(bin.BinClips).ToArray());
			bin.MoveAfter(twin, lost);
			Assert.Equal(new[] { img, lost, twin }, new List<MediaClip>(bin.BinClips).ToArray());

			int selectionChanged = 0;
			bin.SelectedClipsChanged += (s, e) => selectionChanged++;
			bin.SelectedClips.ClearAddRange(new[] { lost, twin });
			bin.CaretClip = lost;
			Assert.True(lost.Selected && twin.Selected && !img.Selected);
			// Removing lost is expected to be the second selection change, keeping twin selected
			// and clearing the caret that was on lost.
			bin.RemoveMediaRange(new[] { lost });
			Assert.Equal(2, selectionChanged);
			Assert.Equal(new[] { twin }, new List<MediaClip>(bin.SelectedClips).ToArray());
			Assert.Null(bin.CaretClip);
		}
	}

	/// <summary>The program's side: a project held in memory and the manager that holds it.</summary>
	class MediaProject : IProject, IMediaProjectExt, IMediaProjectTargetClipProperties
	{
		/// <summary>
		/// GetObject returns this project for any type it implements and null otherwise.
		/// GetTargetClipProperties returns a fresh empty instance for an unknown clip without
		/// storing it, so changes persist only through SetTargetClipProperties.
		/// </summary>
		readonly MediaClipCollection mClips = new MediaClipCollection();
		readonly Dictionary<Guid, TargetClipProperties> mTargets = new Dictionary<Guid, TargetClipProperties>();
		public object GetObject(Type type) { return type.IsInstanceOfType(this) ? this : null; }
		public IMediaClipCollection Clips { get { return mClips; } }
		public TargetClipProperties GetTargetClipProperties(Guid clipID)
		{
			TargetClipProperties value;
			return mTargets.TryGetValue(clipID, out value) ? value : new TargetClipProperties();
		}
		public void SetTargetClipProperties(Guid clipID, TargetClipProperties value) { mTargets[clipID] = value; }
	}

	class ProjectManager : IProjectManager
	{
		IProject mCurrentProject;
		public event EventHandler CurrentProjectChanged;
		public IProject CurrentProject
		{
			get { return mCurrentProject; }
			// Every assignment raises CurrentProjectChanged, even when the value is the same.
			set { mCurrentProject = value; CurrentProjectChanged?.Invoke(this, EventArgs.Empty); }
		}
	}
}
