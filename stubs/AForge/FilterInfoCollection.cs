// Stand-in for AForge.Video.DirectShow's device enumeration. There is no DirectShow here: the only
// video input device is the stand-in camera, listed when the environment variable STUB_CAMERA names
// a folder that holds images.
namespace AForge.Video.DirectShow
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public FilterInfo(string name, string monikerString)
        {
            Name = name;
            MonikerString = monikerString;
        }

        public string Name { get; private set; }

        /// <summary>
        /// For the stand-in camera, the folder of its images.
        /// </summary>
        public string MonikerString { get; private set; }
    }

    public class FilterInfoCollection : ReadOnlyCollection<FilterInfo>
    {
        public FilterInfoCollection(Guid category)
            : base(Find(category))
        {
        }

        private static IList<FilterInfo> Find(Guid category)
        {
            List<FilterInfo> filters = new List<FilterInfo>();
            string folder = Environment.GetEnvironmentVariable("STUB_CAMERA");

            if (category == FilterCategory.VideoInputDevice && VideoCaptureDevice.ListImages(folder).Length != 0)
            {
                filters.Add(new FilterInfo("スタンドインカメラ (" + folder + ")", folder));
            }

            return filters;
        }
    }
}
