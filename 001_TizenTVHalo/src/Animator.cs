/*
 * Wraps a native physics helper motion (SPhysicsAnimation) for one named property, mapping
 * property names onto the X and Y axes of a shared SPAniAttr. Callers set start and end values
 * with SetFrom and SetTo and a motion type with SetMotion, then call Play, which creates the
 * helper motion on its first call and updates it on later calls. Update advances the helper with a
 * frame rate, and GetValue reads the current value back in the type the property name implies.
 * Pause, Stop, Update and GetValue all address the helper through helperID, so they reach a real
 * motion only after Play. Dispose or the finalizer erases the helper once, and failures reach
 * callers as a plain Exception carrying the original message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Tizen.TV.HaloBinder;

namespace Tizen.TV.Halo
{
    /// <summary>
    /// Each instance drives the helper motion recorded in helperID for the property named in
    /// propertyName.
    /// </summary>
    internal class Animator : IDisposable
    {
        #region Fields
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isDisposed;
        /// <summary>
        /// Selects the switch branch in SetFrom, SetTo and GetValue; any name outside those
        /// branches makes all three throw.
        /// </summary>
        private string propertyName = null;
        /// <summary>
        /// Holds the start, end and motion-type settings. Names for the X axis write FromX and ToX,
        /// names for the Y axis write FromY and ToY, and Position2D, Position and Scale write both
        /// axes, so one attribute set serves both positions and scales. Values reach the native
        /// side only when Play runs.
        /// </summary>
        private SPAniAttr sPhysicsAttribute;
        private SPhysicsAnimation sPhysicsAnimation = null;
        /// <summary>
        /// -1 means no helper motion has been created yet. Play replaces it with the id returned by
        /// CreateHelperMotion, and every other native call passes it unchanged, including -1 before
        /// the first Play.
        /// </summary>
        int helperID = -1;
        static Dictionary<string, int> LoopCountList;
        static Dictionary<string, int> AutoReverseList;
        static Dictionary<string, int> EaseCurveList;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Creates a new Physics's animator
        /// </summary>
        /// <param name="property">The property of target object</param>
        public Animator(string property)
        {
            propertyName = property;
            sPhysicsAnimation = new SPhysicsAnimation();
            sPhysicsAttribute = new SPAniAttr();
            // Every new animator begins with a Duration of 2000, and nothing in this class changes
            // it afterwards.
            sPhysicsAttribute.Duration = 2000;

        }

        /// <summary>
        /// Finalizer path: it releases the helper motion when Dispose was never called, and Dispose
        /// suppresses it.
        /// </summary>
        ~Animator()
        {
            Dispose(false);
        }
        #endregion Constructors

        #region Public Methods
        /// <summary>
        /// Sets the start value of physics animation.
        /// </summary>
        /// <param name="value">The start value</param>
        public void SetFrom(object value)
        {
            // Null is rejected before the try block, so it reaches the caller as an
            // ArgumentNullException rather than as the wrapped Exception used below.
            if (value == null)
            {
                throw new ArgumentNullException();
            }
            try
            {
                // Integer axis names go through Convert.ToInt32, which rounds to the nearest
                // integer with ties to even, so 2.5 becomes 2 and 3.5 becomes 4; numeric strings
                // such as "12" are parsed.
                switch (propertyName)
                {
                    case "X":
                        { sPhysicsAttribute.FromX = Convert.ToInt32(value); }
                        break;
                    case "Position2D.X":
                        { sPhysicsAttribute.FromX = Convert.ToInt32(value); }
                        break;
                    case "Position.X":
                        { sPhysicsAttribute.FromX = Convert.ToInt32(value); }
                        break;
                    case "Y":
                        { sPhysicsAttribute.FromY = Convert.ToInt32(value); }
                        break;
                    case "Position2D.Y":
                        { sPhysicsAttribute.FromY = Convert.ToInt32(value); }
                        break;
                    case "Position.Y":
                        { sPhysicsAttribute.FromY = Convert.ToInt32(value); }
                        break;
                    case "Position2D":
                        {
                            // A value of any other type makes the as-cast yield null, so reading X
                            // throws, and the catch below reports that as a plain Exception.
                            Position2D position = value as Position2D;
                            sPhysicsAttribute.FromX = position.X;
                            sPhysicsAttribute.FromY = position.Y;
                        }
                        break;
                    case "Position":
                        {
                            // Only X and Y are taken; the Z of the Position is dropped.
                            Position position = value as Position;
                            sPhysicsAttribute.FromX = position.X;
                            sPhysicsAttribute.FromY = position.Y;
                        }
                        break;
                    case "Scale.X":
                        {
                            // Scale components travel through the same FromX and FromY fields as
                            // positions, converted to float.
                            sPhysicsAttribute.FromX = (float)Convert.ToDouble(value);
                        }
                        break;
                    case "Scale.Y":
                        {
                            sPhysicsAttribute.FromY = (float)Convert.ToDouble(value);
                        }
                        break;
                    case "Scale":
                        {
                            // The Z of the scale is ignored; only X and Y feed the attribute.
                            Scale scale = value as Scale;
                            sPhysicsAttribute.FromX = (float)scale.X;
                            sPhysicsAttribute.FromY = (float)scale.Y;
                        }
                        break;
                    default:
                        throw new ArgumentException(propertyName + " is not supported physics feature");
                }
            }
            catch (Exception ex)
            {
                // Every failure in the switch, including the unsupported-name ArgumentException,
                // bad casts and conversion errors, leaves as a plain Exception with only the
                // original message.
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// Sets the end value of physics animation.
        /// </summary>
        /// <param name="value">The end value</param>
        public void SetTo(object value)
        {
            // Mirrors SetFrom for the end value, with the same name-to-axis mapping, conversions
            // and null and error handling, but writes ToX and ToY.
            if (value == null)
            {
                throw new ArgumentNullException();
            }
            try
            {
                switch (propertyName)
                {
                    case "X":
                        {
                            sPhysicsAttribute.ToX = Convert.ToInt32(value);
                        }
                        break;
                    case "Position2D.X":
                        { sPhysicsAttribute.ToX = Convert.ToInt32(value); }
                        break;
                    case "Position.X":
                        { sPhysicsAttribute.ToX = Convert.ToInt32(value); }
                        break;
                    case "Y":
                        { sPhysicsAttribute.ToY = Convert.ToInt32(value); }
                        break;
                    case "Position2D.Y":
                        { sPhysicsAttribute.ToY = Convert.ToInt32(value); }
                        break;
                    case "Position.Y":
                        { sPhysicsAttribute.ToY = Convert.ToInt32(value); }
                        break;
                    case "Position2D":
                        {
                            Position2D position = value as Position2D;
                            sPhysicsAttribute.ToX = position.X;
                            sPhysicsAttribute.ToY = position.Y;
                        }
                        break;
                    case "Position":
                        {
                            Position position = value as Position;
                            sPhysicsAttribute.ToX = position.X;
                            sPhysicsAttribute.ToY = position.Y;
                        }
                        break;
                    case "Scale.X":
                        {
                            sPhysicsAttribute.ToX = (float)Convert.ToDouble(value);
                        }
                        break;
                    case "Scale.Y":
                        {
                            sPhysicsAttribute.ToY = (float)Convert.ToDouble(value);
                        }
                        break;
                    case "Scale":
                        {
                            Scale scale = value as Scale;
                            sPhysicsAttribute.ToX = (float)scale.X;
                            sPhysicsAttribute.ToY = (float)scale.Y;
                        }
                        break;
                    default:
                        throw new ArgumentException(propertyName + " is not supported physics feature");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The enum is stored as its integer value in AnimationType; like From and To, it reaches
        /// the native helper only at the next Play.
        /// </summary>
        public void SetMotion(PhysicsMotion option)
        {
            sPhysicsAttribute.AnimationType = (int)option;
        }

        /// <summary>
        /// Starts the animation
        /// </summary>
        public void Play()
        {
            try
            {
                // The first Play creates the helper from the current attributes. Later calls push
                // any changed From, To or motion type into the existing helper through
                // ModifyHelperMotion and then play it again.
                if (helperID < 0)
                {
                    helperID = sPhysicsAnimation.CreateHelperMotion(sPhysicsAttribute);
                }
                else
                {
                    sPhysicsAnimation.ModifyHelperMotion(helperID, sPhysicsAttribute);
                }
                sPhysicsAnimation.Play(helperID);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  Pause the animation
        /// </summary>
        public void Pause()
        {
            try
            {
                // Called before the first Play, this passes -1 to the native side.
                sPhysicsAnimation.Pause(helperID);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  Stops the animation
        /// </summary>
        public void Stop()
        {
            try
            {
                sPhysicsAnimation.Stop(helperID);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        ///  Updates the animation
        /// </summary>
        public void Update(float frameRate)
        {
            try
            {
                // frameRate is handed unchanged to the native Update for this helper; GetValue
                // afterwards reads whatever the helper reports.
                sPhysicsAnimation.Update(helperID, frameRate);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gets the value of the property being animated
        /// </summary>
        /// <returns>
        /// An object containing the value of the property
        /// </returns>
        public object GetValue()
        {
            object retval = null;
            try
            {
                switch (propertyName)
                {
                    case "X":
                        {
                            float x = sPhysicsAnimation.GetMotionX(helperID);
                            // Casting float to int truncates toward zero, so 12.9 gives 12 and
                            // -3.7 gives -3; the same cast is used for every position name.
                            retval = (int)x;
                        }
                        break;
                    case "Position2D.X":
                        {
                            float x = sPhysicsAnimation.GetMotionX(helperID);
                            retval = (int)x;
                        }
                        break;
                    case "Position.X":
                        {
                            float x = sPhysicsAnimation.GetMotionX(helperID);
                            retval = (int)x;
                        }
                        break;
                    case "Y":
                        {
                            float y = sPhysicsAnimation.GetMotionY(helperID);
                            retval = (int)y;
                        }
                        break;
                    case "Position2D.Y":
                        {
                            float y = sPhysicsAnimation.GetMotionY(helperID);
                            retval = (int)y;
                        }
                        break;
                    case "Position.Y":
                        {
                            float y = sPhysicsAnimation.GetMotionY(helperID);
                            retval = (int)y;
                        }
                        break;
                    case "Position2D":
                        {
                            // Each call builds a new object; the constructor's zeros are
                            // overwritten by the truncated X and Y motion values.
                            retval = new Position2D(0, 0) {
                                X = (int)sPhysicsAnimation.GetMotionX(helperID),
                                Y = (int)sPhysicsAnimation.GetMotionY(helperID)
                            };
                        }
                        break;
                    case "Position":
                        {
                            // Z stays 0; only X and Y come from the helper.
                            retval = new Position(0, 0, 0) {
                                X = (int)sPhysicsAnimation.GetMotionX(helperID),
                                Y = (int)sPhysicsAnimation.GetMotionY(helperID)
                            };
                        }
                        break;
                    case "Scale":
                        {
                            // Scale keeps float precision with no truncation, and Z stays at 1.
                            retval = new Scale(1, 1, 1) {
                                X = sPhysicsAnimation.GetMotionX(helperID),
                                Y = sPhysicsAnimation.GetMotionY(helperID)
                            };
                        }
                        break;
                    case "Scale.X":
                        {
                            // Single-axis scale values are returned boxed as double, unlike the
                            // int results returned for position names.
                            double x = sPhysicsAnimation.GetMotionX(helperID);
                            retval = x;
                        }
                        break;
                    case "Scale.Y":
                        {
                            double y = sPhysicsAnimation.GetMotionY(helperID);
                            retval = y;
                        }
                        break;
                    default:
                        throw new ArgumentException(propertyName + " is not supported physics feature");
                }

                return retval;

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        #endregion Public Methods

        #region Public Properties
        /// <summary>
        /// Gets or sets the name of the property currently being animated
        /// </summary>
        public string PropertyName
        {
            get
            {
                return propertyName;
            }
            set
            {
                // Changing the name resets neither sPhysicsAttribute nor the helper. Values set
                // earlier stay in the axis fields, and GetValue switches to the new name's return
                // type at once.
                propertyName = value;
            }
        }
        #endregion Public Properties
        /// <summary>
        /// Gets or sets a value indicating whether the instance has been disposed
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        /// <version> 0.1.5 </version>
        public bool IsDisposed
        {
            get
            {
                return _isDisposed;
            }
            private set
            {
                _isDisposed = value;
            }
        }

        /// <summary>
        /// Dispose the instance. This method must called if the instance no longer necessary.
        /// </summary>
        /// <since_tizen> 3 </since_tizen>
        /// <version> 0.1.5 </version>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Dispose the instance actually.
        /// </summary>
        /// <param name="disposing">The value to check if the instance fount disposing</param>
        /// <since_tizen> 3 </since_tizen>
        /// <version> 0.1.5 </version>
        protected virtual void Dispose(bool disposing)
        {

            // This guard makes repeated Dispose calls do nothing, and also the finalizer when it
            // runs after an explicit Dispose.
            if (IsDisposed)
                return;

            try
            {
                // The erase is attempted with whatever helperID holds, including -1. The disposing
                // flag does not change what is released.
                sPhysicsAnimation.EraseHelperMotion(helperID);
                sPhysicsAnimation = null;
            }
            catch (Exception e)
            {
                // A failed erase is logged at debug level and swallowed. The instance is still
                // marked disposed below, so no second attempt is made.
                HaloLogger.Log(e.Message, "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            }

            IsDisposed = true;
        }

    }
}
