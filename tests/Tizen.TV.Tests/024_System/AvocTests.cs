/*
 * Checks avoc mode setters and getters, their change events and the HDR status, then the avoc_bd
 * calls that take raw pointers and an unmanaged callback. The class is unsafe because of the
 * address-of operator, fixed and the function pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Tizen.TV.System.Avoc;
using Tizen.TV.System.Avoc.LibavocBdEnum;
using Tizen.TV.System.Avoc.LibavocEnum;
using Xunit;

namespace Tizen.TV.Tests.TvSystem
{
    [Collection("StandIn")]
    public unsafe class AvocTests
    {
        /// <summary>
        /// Turns HDR on (1) or off (0) natively; turning it on raises hdrModeChanged.
        /// </summary>
        [DllImport("libtvstandin.so")]
        static extern void standin_avoc_dotnet_set_hdr(int on);

        [Fact]
        public void ModeSetIsReadBackAndRaisesItsEvent()
        {
            int pictures = 0, sounds = 0;
            EventHandler<AvocPictureModeChangedEvent> onPicture = (s, e) => pictures++;
            EventHandler<AvocSoundModeChangedEvent> onSound = (s, e) => sounds++;
            avoc.pictureModeChanged += onPicture;
            avoc.soundModeChanged += onSound;

            Assert.Equal(0, avoc.AvocSetPictureMode(AvocPictureModee.AvocPictureModeMovie, AvocSaveTypee.AvocSave));
            Assert.Equal(0, avoc.AvocGetPictureMode(out AvocPictureModee picture, AvocSaveTypee.AvocSave));
            Assert.Equal(AvocPictureModee.AvocPictureModeMovie, picture);
            // With no argument the check returns AvocExitCheckDisable, while checking Movie
            // explicitly returns AvocExitCheckEnable.
            Assert.Equal(AvocErrore.AvocExitCheckDisable, avoc.AvocCheckPictureMode());
            Assert.Equal(AvocErrore.AvocExitCheckEnable, avoc.AvocCheckPictureModeByMode(AvocPictureModee.AvocPictureModeMovie));
            // Setting the same sound mode twice makes the second call return 1 and raise no event,
            // so only one sound change is counted.
            avoc.AvocSetSoundMode(AvocAudioSoundModee.AvocSoundModeMusic, AvocSaveTypee.AvocSave);
            Assert.Equal(1, avoc.AvocSetSoundMode(AvocAudioSoundModee.AvocSoundModeMusic, AvocSaveTypee.AvocSave));
            avoc.AvocGetSoundMode(out AvocAudioSoundModee sound, AvocSaveTypee.AvocSave);
            Assert.Equal(AvocAudioSoundModee.AvocSoundModeMusic, sound);
            // 7 is not a defined game mode value, so the call returns -2.
            Assert.Equal(-2, avoc.AvocSetGameMode(AvocSaveTypee.AvocSave, (AvocGameModee)7));
            avoc.AvocSetGameMode(AvocSaveTypee.AvocSave, AvocGameModee.AvocGameModeOn);
            Assert.Equal(1, avoc.AvocCheckGameMode());
            // Exactly one picture event and one sound event were raised.
            Assert.Equal((1, 1), (pictures, sounds));

            avoc.pictureModeChanged -= onPicture;
            avoc.soundModeChanged -= onSound;
            // The handler was detached, so this change is not counted.
            avoc.AvocSetPictureMode(AvocPictureModee.AvocPictureModeStandard, AvocSaveTypee.AvocSave);
            Assert.Equal(1, pictures);
        }

        [Fact]
        public void SeniorWelcomeAndHdrStatus()
        {
            int hdrChanges = 0;
            EventHandler<AvocHdrModeChangedEvent> onHdr = (s, e) => hdrChanges++;
            avoc.hdrModeChanged += onHdr;
            Assert.Equal(AvocErrore.AvocExitSuccess, avoc.AvocSetSeniorMode(AvocSettingOnOffe.AvocSettingOn));
            avoc.AvocGetSeniorMode(out AvocSettingOnOffe senior);
            Assert.Equal(AvocSettingOnOffe.AvocSettingOn, senior);
            Assert.Equal(AvocErrore.AvocExitCheckEnable, avoc.AvocCheckSeniorMode());
            Assert.Equal(AvocErrore.AvocExitSuccess, avoc.AvocSetWelcomeMode(AvocSettingOnOffe.AvocSettingOn));

            // HDR is switched on natively, which the getter reflects and which raises
            // hdrModeChanged once.
            standin_avoc_dotnet_set_hdr(1);
            avoc.AvocGetHdrStatus(out AvocSettingOnOffe hdr);
            Assert.Equal(AvocSettingOnOffe.AvocSettingOn, hdr);
            Assert.Equal(1, hdrChanges);
            avoc.hdrModeChanged -= onHdr;
            // Turns HDR and senior mode off again so that later tests start from that state.
            standin_avoc_dotnet_set_hdr(0);
            avoc.AvocSetSeniorMode(AvocSettingOnOffe.AvocSettingOff);
        }

        /// <summary>
        /// Holds the value last passed to OnPipelineSignal.
        /// </summary>
        static int pipelineSignals;

        /// <summary>
        /// UnmanagedCallersOnly with Cdecl lets the address of this method be passed as an
        /// unmanaged function pointer; such a method cannot be called directly from managed code.
        /// </summary>
        [UnmanagedCallersOnly(CallConvs = new[] { typeof(CallConvCdecl) })]
        static void OnPipelineSignal(IntPtr element, int value, IntPtr data) => pipelineSignals = value;

        [Fact]
        public void PipelineSettingsAreReadBack()
        {
            // fixed pins the string and exposes its UTF-16 characters as char*, valid only for the
            // single statement that follows.
            fixed (char* name = "picture-mode-changed")
                avoc_bd.AvocRegisterCallback(name, (delegate* unmanaged[Cdecl]<IntPtr, int, IntPtr, void>)&OnPipelineSignal, null);
            Assert.Equal(AvocErrore.AvocExitSuccess, avoc_bd.AvocAvVideoSetPictureMode(AvocAvVideoPictureModee.AvocAvVideoPictureModeMovie));
            AvocAvVideoPictureModee picture;
            avoc_bd.AvocAvVideoGetPictureMode(&picture);
            Assert.Equal(AvocAvVideoPictureModee.AvocAvVideoPictureModeMovie, picture);
            // Setting Movie raises the registered signal, which passes 2 to OnPipelineSignal.
            Assert.Equal(2, pipelineSignals);

            avoc_bd.AvocAvAudioSetAvSyncDelay(120);
            int delay;
            avoc_bd.AvocAvAudioGetAvSyncDelay(&delay);
            Assert.Equal(120, delay);
            // The Max enum value is not a real output, so the call returns
            // AvocExitInvaildParameter.
            Assert.Equal(AvocErrore.AvocExitInvaildParameter, avoc_bd.AvocAvAudioSetDigitalOutput(AvocAvAudioDigitalOutpute.AvocAvAudioDigitalOutputMax));
        }
    }
}
