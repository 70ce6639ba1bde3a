/*
 * SPhysics is a lazily created singleton with no members beyond Instance. SPhysicsAnimation wraps
 * the native motion helper calls: CreateHelperMotion returns an integer helper id, and every other
 * call takes that id (update by a time delta, modify, play, pause, stop, read x or y, erase). Any
 * exception from a native call is rethrown as a plain Exception whose message names the failed
 * step followed by the original message.
 */
using System;

namespace Tizen.TV.HaloBinder
{
    public class SPhysics
    {
        static SPhysics instance = null;

        /// <summary>
        /// The private constructor makes Instance the only way to get an object.
        /// </summary>
        private SPhysics() { }
        public static SPhysics Instance
        {
            get
            {
                // Created on first access and reused afterwards.
                if (instance == null)
                {
                    instance = new SPhysics();
                }
                return instance;
            }
        }
    }

    public class SPhysicsAnimation 
    {
        public SPhysicsAnimation() { }

        /// <summary>
        /// delta is passed to native code unchanged, together with the helper id.
        /// </summary>
        public void Update(int helperID, float delta)
        {
            try
            {
                SPhysicsInterop.native_update_sphysics(helperID, delta);
            }
            catch (Exception e)
            {
                // The original exception is not attached as the inner exception, so its type and
                // stack trace are lost and only its Message survives.
                throw new Exception("Fail to update motion : " + e.Message);
            }
        }

        /// <summary>
        /// The returned id is the value to pass to every other method here, including
        /// EraseHelperMotion.
        /// </summary>
        public int CreateHelperMotion(SPAniAttr attr)
        {
            try
            {
                return SPhysicsInterop.native_create_helper_motion(attr);
            }
            catch (Exception e)
            {
                throw new Exception("Fail to create motion : " + e.Message);
            }
        }

        public void ModifyHelperMotion(int _helperID, SPAniAttr attr)
        {
            try
            {
                SPhysicsInterop.native_modify_helper_motion(_helperID, attr);
            }
            catch (Exception e)
            {
                throw new Exception("Fail to modify motion : " + e.Message);
            }
        }

        public void Play(int helperID)
        {
            try
            {
                SPhysicsInterop.native_play(helperID);
            }
            catch (Exception e)
            {
                throw new Exception("Fail to play motion : " + e.Message);
            }
        }

        public void Pause(int helperID)
        {
            try
            {
                SPhysicsInterop.native_pause(helperID);
            }
            catch (Exception e)
            {
                throw new Exception("Fail to pause motion : " + e.Message);
            }
        }

        public void Stop(int helperID)
        {
            try
            {
                SPhysicsInterop.native_stop(helperID);
            }
            catch (Exception e)
            {
                throw new Exception("Fail to stop motion : " + e.Message);
            }
        }

        public void EraseHelperMotion(int helperID)
        {
            try
            {
                SPhysicsInterop.native_erase_helper_motion(helperID);
            }
            catch (Exception e)
            {
                throw new Exception("Fail to erase motion : " + e.Message);
            }
        }

        public float GetMotionX(int helperID)
        {
            try
            {
                return SPhysicsInterop.native_get_motion_x(helperID);
            }
            catch (Exception e)
            {
                throw new Exception("Fail to get motion x : " + e.Message);
            }
        }
        public float GetMotionY(int helperID)
        {
            try
            {
                // The native entry point for y has a double underscore in its name, unlike the one
                // for x.
                return SPhysicsInterop.native__get_motion_y(helperID);
            }
            catch (Exception e)
            {
                throw new Exception("Fail to get motion y : " + e.Message);
            }
        }
    }
}
