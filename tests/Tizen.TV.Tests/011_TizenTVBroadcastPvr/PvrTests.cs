/*
 * Tests the PVR, device and util APIs through static instances obtained once from PvrService; 0
 * means success and -1 means refusal. A handle from Handle() is the unit of work: recording and
 * playback calls take it, and tests release their handles when done. Several outputs are read
 * without checking the return code, and only the collected values are asserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Tizen.TV.Broadcast.Pvr;
using Tizen.TV.Broadcast.Pvr.Types;
using Xunit;

namespace Tizen.TV.Tests.Pvr
{
    [Collection("StandIn")]
    public class PvrTests
    {
        static readonly PvrAPI Pvr = PvrService.GetPvrAPIInstance();
        static readonly DeviceAPI Device = PvrService.GetDeviceAPIInstance();
        static readonly UtilAPI Util = PvrService.GetUtilAPIInstance();

        /// <summary>
        /// Requests a handle and fails the test unless GetHandle returns 0.
        /// </summary>
        static int Handle()
        {
            int h = 0;
            Assert.Equal(0, Pvr.GetHandle(ref h));
            return h;
        }

        [Fact]
        public void HandlesAreHandedOutAndReleased()
        {
            new PvrService();
            int a = Handle(), b = Handle(), n = 0;
            var free = new int[4];
            // Recording on a marks it busy, so the free list from GetHandleForRecord holds b but
            // not a. n gives the number of valid entries in that list.
            Assert.Equal(0, Pvr.RecordStart(a, 11, PsRecordType.Normal));
            Assert.Equal(0, Pvr.GetHandleForRecord(free, ref n));
            Assert.Contains(b, free.Take(n));
            Assert.DoesNotContain(a, free.Take(n));
            Assert.Equal(0, Pvr.ReleaseHandle(a));
            // Releasing a handle that was already released returns -1.
            Assert.Equal(-1, Pvr.ReleaseHandle(a));
            Pvr.ReleaseHandle(b);
        }

        [Fact]
        public void PlaybackMovesAndReportsProgress()
        {
            int h = Handle();
            PsResult result = PsResult.Err;
            long time = 0, duration = -1;
            bool playing = false;
            // Playback starts at position 10; skipping by offset 5 moves it to 15.
            Assert.Equal(0, Pvr.PlayStart(h, "/media/movie.ts", 10));
            Assert.Equal(0, Pvr.PlaySkip(h, PsPlaySkipType.OffsetPos, 5, 1));
            // Stepping a frame is refused while playing but allowed once paused, moving 15 to 16.
            // The 16 that GetProgress reports later shows that forward, rewind and resume left the
            // position there.
            Assert.Equal(-1, Pvr.StepFrame(h));
            Assert.Equal(0, Pvr.PlayPause(h));
            Assert.Equal(0, Pvr.StepFrame(h));
            Assert.Equal(0, Pvr.PlayForward(h, PsPlayForwardType.Forward2X));
            Assert.Equal(0, Pvr.PlayRewind(h, PsPlayRewindType.Rewind2X));
            Assert.Equal(0, Pvr.PlayResume(h));
            Assert.Equal(0, Pvr.GetProgress(h, ref result, ref time, ref duration));
            Assert.Equal((PsResult.OK, 16L, 0L), (result, time, duration));
            Pvr.IsPlayingMultimedia(ref playing);
            Assert.True(playing);
            Assert.Equal(0, Pvr.PlayStopAll());
            // After PlayStopAll the handle has no progress, and the call returns -1.
            Assert.Equal(-1, Pvr.GetProgress(h, ref result, ref time, ref duration));
            Pvr.ReleaseHandle(h);
        }

        [Fact]
        public void RecordingIsReportedUntilStopped()
        {
            int h = Handle(), minutes = 0, count = 0;
            bool recording = false, timer = false;
            ulong sid = 0;
            StringBuilder uri = new StringBuilder(), inf = new StringBuilder();
            // Starts a timer recording of service 21 and sets its duration to 30. The tuple below
            // checks that duration, the recording and timer flags, the current service and a
            // recording count of 1.
            Assert.Equal(0, Pvr.RecordStart(h, 21, PsRecordType.Timer));
            Pvr.SetRecordingDuration(h, 30);
            Pvr.GetRecordingDuration(h, ref minutes);
            Pvr.IsRecording(21, ref recording);
            Pvr.IsTimerRecording(21, ref timer);
            Pvr.GetCurrentServiceId(ref sid);
            Pvr.GetCurrentRecordingCount(ref count);
            Assert.Equal((30, true, true, 21UL, 1), (minutes, recording, timer, sid, count));
            Assert.Equal(0, Pvr.GetRecordingUri(h, uri));
            Assert.Equal(0, Pvr.GetInfUri(h, inf));
            // The info URI is the recording URI with .inf appended.
            Assert.Equal(uri + ".inf", inf.ToString());
            Assert.Equal(0, Pvr.RecordStop(h));
            Pvr.IsRecordingNow(ref recording);
            Assert.False(recording);
            // A second stop on the same handle returns -1.
            Assert.Equal(-1, Pvr.RecordStop(h));
            Pvr.ReleaseHandle(h);
        }

        [Fact]
        public void TimeshiftSwitchesToRecording()
        {
            int h = Handle();
            bool timeshifting = false, recording = true;
            // A timeshift-play start counts as timeshifting but not as recording, and it has no
            // recording URI.
            Pvr.RecordStart(h, 22, PsRecordType.TimeShiftPlay);
            Pvr.IsTimeshifting(22, ref timeshifting);
            Pvr.IsRecording(22, ref recording);
            Assert.Equal((true, false), (timeshifting, recording));
            Assert.Equal(-1, Pvr.GetRecordingUri(h, new StringBuilder()));
            // Switching from the beginning turns it into a recording and ends timeshifting.
            Assert.Equal(0, Pvr.SwitchToRecord(h, PsSwitchType.Beginning));
            Pvr.IsTimeshiftingNow(ref timeshifting);
            Pvr.IsRecording(22, ref recording);
            Assert.Equal((false, true), (timeshifting, recording));
            Pvr.ReleaseHandle(h);
        }

        [Fact]
        public void TunersLimitRecordingAndChannelChange()
        {
            PsResult result = PsResult.Err;
            bool sameChannel = false, otherChannel = true, source = true, available = false;
            int hours = 0;
            // With no recordings running, service 31 can be recorded.
            Pvr.PrecheckRecordingAvailable(31, PsRecordType.Normal, ref result);
            Assert.Equal(PsResult.OK, result);
            int a = Handle(), b = Handle();
            Pvr.RecordStart(a, 31, PsRecordType.Normal);
            Pvr.RecordStart(b, 32, PsRecordType.Normal);
            // While 31 and 32 are recording, a third service gets NotEnoughRecorder.
            Pvr.PrecheckRecordingAvailable(33, PsRecordType.Normal, ref result);
            Assert.Equal(PsResult.NotEnoughRecorder, result);
            // A channel change is allowed to a service already recording (31) but not to 33, and a
            // source change is refused.
            Pvr.IsChChangeAvailableOnRecording(31, ref sameChannel);
            Pvr.IsChChangeAvailableOnRecording(33, ref otherChannel);
            Pvr.IsSourceChangeAvailableOnRecording(0, ref source);
            Assert.Equal((true, false, false), (sameChannel, otherChannel, source));
            Pvr.IsRecordingAvailable(ref available);
            Pvr.GetMaxRecordableTime(ref hours);
            Assert.True(available && hours > 0);
            Pvr.ReleaseHandle(a);
            Pvr.ReleaseHandle(b);
        }

        [Fact]
        public void TimeshiftAutoStartFlagIsKept()
        {
            bool flag = true;
            // Flag value 0 reads back as false.
            Pvr.SetTsAutoStartFlag(0);
            Pvr.GetTsAutoStartFlag(ref flag);
            Assert.False(flag);
        }

        [Fact]
        public void DefaultRecordingDeviceIsChosenAmongRecordingDevices()
        {
            int[] all = new int[8], rec = new int[8];
            int n = 0, m = 0, current = 0, index = -1, key = 0, next = 0;
            Device.GetDeviceList(all, ref n);
            Device.GetRecDeviceList(rec, ref m);
            // A device in the full list but not in the recording list is refused as default.
            Assert.Equal(-1, Device.SetDefaultRecDevice(all.Take(n).Except(rec.Take(m)).First()));
            // Choosing rec[1] gives default index 1, and that index maps back to key rec[1].
            Assert.Equal(0, Device.SetDefaultRecDevice(rec[1]));
            Device.GetDefaultRecDevice(ref current);
            Pvr.GetRecDefaultDevIndex(ref index);
            Pvr.GetRecDeviceKeyByIndex(index, ref key);
            Assert.Equal((rec[1], 1, rec[1]), (current, index, key));
            var info = new PsDeviceInfo();
            StringBuilder name = new StringBuilder(), product = new StringBuilder();
            long total = 0, avail = 0;
            Device.GetDeviceInfo(current, ref info);
            Device.GetDefaultRecDevName(name);
            Device.GetRecProductName(info.mntPath, product);
            Device.GetRecDevCapacity(ref total, ref avail);
            // The default device's name, product name and capacity match the fields of its
            // PsDeviceInfo.
            Assert.Equal((info.deviceName, info.productName, info.totalDisk, info.availableDisk), (name.ToString(), product.ToString(), total, avail));
            Device.GetNextDefaultRecordDevice(ref next);
            // The next default device after rec[1] is reported as rec[0].
            Assert.Equal(rec[0], next);
        }

        [Fact]
        public void RecordedFileKeepsPlayPositionAndCanBeDeleted()
        {
            int h = Handle(), before = 0, after = 0, plays = 0;
            uint found = 0;
            bool local = false, deleted = true;
            var uri = new StringBuilder();
            var kind = PsPvrInfoType.NotValid;
            Pvr.RecordStart(h, 41, PsRecordType.Normal);
            Pvr.GetRecordingUri(h, uri);
            string file = uri.ToString();
            // Deleting the file while it is still being recorded leaves deleted false.
            Util.DeleteRecordFile(file, ref deleted);
            Assert.False(deleted);
            Pvr.RecordStop(h);
            // Playing from 7 and then stopping stores 7 as the resume position.
            Pvr.PlayStart(h, file, 7);
            Pvr.PlayStop(h);
            var info = new PvrFileInfo();
            Assert.Equal(0, Util.GetPvrFileInfo(file, ref info));
            Assert.Equal(("41", 7u), (info.channelNum, info.resumePlayPos));
            Util.GetContentInfo(file, ref kind, ref plays, ref found);
            // One play and one found entry are reported, with no CICAM info.
            Assert.Equal((PsPvrInfoType.NoCicamInfo, 1, 1u), (kind, plays, found));
            Util.GetSystemRecordNum(ref before);
            Util.DeleteRecordFile(file, ref deleted);
            Util.IsFileRecordedLocal(file, ref local);
            Util.GetSystemRecordNum(ref after);
            // Deletion succeeds, the file no longer reads as local, and the system record count
            // drops by exactly one.
            Assert.Equal((true, false, before - 1), (deleted, local, after));
            Assert.Equal(-1, Util.GetPvrFileInfo(file, ref info));
            Pvr.ReleaseHandle(h);
        }

        [Fact]
        public void RecordingStartAndStopAreSignalled()
        {
            var signals = new List<PsSignal>();
            // The delegate is kept in cb so that UnregisterSignalCb receives the same instance
            // that was registered.
            PsSignalCb cb = (s, user) => signals.Add(s);
            Assert.Equal(0, SignalAPI.RegisterSignalCb(cb, IntPtr.Zero));
            int h = Handle();
            Pvr.RecordStart(h, 51, PsRecordType.Normal);
            var uri = new StringBuilder();
            Pvr.GetRecordingUri(h, uri);
            Pvr.RecordStop(h);
            Assert.Equal(0, SignalAPI.UnregisterSignalCb(cb));
            // This recording starts after unregistering, so no third signal is collected.
            Pvr.RecordStart(h, 52, PsRecordType.Normal);
            Pvr.ReleaseHandle(h);
            // data.ll is 1 for the start and 0 for the stop. Both signals carry handle h, service
            // 51 and the recording URI.
            Assert.Equal(new[] { 1UL, 0UL }, signals.Select(s => s.data.ll));
            Assert.All(signals, s => Assert.Equal((PsSignalType.RecordStateChange, h, 51UL, uri.ToString()), (s.signalType, s.handle, s.serviceId, s.uri)));
        }
    }
}
