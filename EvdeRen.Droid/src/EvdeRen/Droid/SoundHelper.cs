/*
 * Plays a sound resource once, only when sounds are enabled in settings and the ringer mode is
 * normal, so silent and vibrate modes stay quiet.
 */
using System;
using EvdeRen.Logic;
using Android.App;
using Android.Media;

namespace EvdeRen.Droid
{
    public static class SoundHelper
    {
        public static void PlaySoundAsync(int resourceId)
        {
            // Any failure, including resolving the settings service, is swallowed so that playing
            // a sound never throws to the caller.
            try
            {
                if(!IoCContainer.Container.Resolve<ISettingsService>().SoundsEnabled)
                    return;

                AudioManager manager = (AudioManager) Application.Context.GetSystemService(Android.Content.Context.AudioService);
                var ringerMode = manager.RingerMode;

                if(ringerMode != RingerMode.Normal)
                    return;

                MediaPlayer mp = MediaPlayer.Create(Application.Context, resourceId);
                if(mp == null)
                {
                    return;
                }

                // Releasing the player on completion frees it without keeping a reference; Start
                // returns while playback continues.
                mp.Completion += (object sender, EventArgs e) =>
                        {
                            mp.Release();
                        };
                mp.Start();
            }
            catch(Exception)
            {
            }
        }
    }
}
