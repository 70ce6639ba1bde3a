/*
 * Single shared instance that maps image tags to file paths. LoadImageXML tries to load an image
 * resource file and logs any exception at debug level instead of throwing it. GetImagePath looks a
 * tag up in the map.
 */
using System;
using System.Collections.Generic;
using Tizen.Applications;

namespace Tizen.TV.Halo
{
    public class ResourceManager
    {
        private ResourceManager() { }
        /// <summary>
        /// Created eagerly by the static initializer, so Instance is never null.
        /// </summary>
        private static readonly ResourceManager instance = new ResourceManager();

        private Dictionary<string, string> imageHashMap = new Dictionary<string, string>();

        public static ResourceManager Instance
        {
            get
            {
                return instance;
            }
        }

        private void LoadXML(string filePath)
        {
        }

        internal void LoadImageXML()
        {
            try
            {
                LoadXML("../../resource/imageResource.xml");
            }
            catch (Exception e)
            {
                HaloLogger.Log(e.Message, "HALO#", HaloLogger.LogLevel.LOG_DEBUG);
            }
        }

        /// <summary>
        /// Returns null for a null tag, an unknown tag, or a tag stored with a null path. The
        /// null-tag check comes first because Dictionary.ContainsKey throws on a null key.
        /// </summary>
        public string GetImagePath(string tag)
        {
            string imagePath = null;
            if (tag == null)
            {
                return null;
            }
            if (!imageHashMap.ContainsKey(tag))
            {
                return null;
            }
            if (imageHashMap[tag] == null)
            {
                return null;
            }
            imagePath = imageHashMap[tag];
            return imagePath;
        }
    }
}
