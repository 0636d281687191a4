using System;
using System.Drawing;
using System.IO;
using Newtonsoft.Json;

namespace VelriNia.ScreenCapture.Recording
{
    /// <summary>
    /// The settings of one kind of recording (GIF or MP4): the longest time, the compression and
    /// resolution in percent and the folder the files go to. The settings keep one for each
    /// kind; a recording works on a copy that also holds its file name and area.
    /// </summary>
    public class ScreenRecord
    {
        [JsonConstructor]
        public ScreenRecord(ScreenRecordOutput output, int limitInSeconds, int compressionInPercent, int resolutionInPercent, string outputFileLocation)
        {
            Output = output;
            Update(limitInSeconds, compressionInPercent, resolutionInPercent, outputFileLocation);
        }

        public ScreenRecordOutput Output { get; }

        public int LimitInSeconds { get; private set; }

        public int CompressionInPercent { get; private set; }

        public int ResolutionInPercent { get; private set; }

        public string OutputFileLocation { get; private set; }

        /// <summary>
        /// The name of the file without extension; set for each recording.
        /// </summary>
        [JsonIgnore]
        public string OutputFileName { get; set; }

        /// <summary>
        /// The area recorded, in virtual screen coordinates; empty until the user draws it.
        /// </summary>
        [JsonIgnore]
        public Rectangle ScreenRecordArea { get; set; }

        [JsonIgnore]
        public string OutputFileExtension => Output == ScreenRecordOutput.Gif ? ".gif" : ".mp4";

        [JsonIgnore]
        public string OutputFilePath =>
            Path.Combine(OutputFileLocation, (string.IsNullOrWhiteSpace(OutputFileName) ? DateTime.Now.ToString("M-dd-yyyy (HH-mm-ss)") : OutputFileName) + OutputFileExtension);

        /// <summary>
        /// The settings for a GIF recording as they are before the user changes them.
        /// </summary>
        public static ScreenRecord CreateDefaultGif() =>
            new ScreenRecord(ScreenRecordOutput.Gif, 10, 0, 100, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "Screenshots"));

        /// <summary>
        /// The settings for an MP4 recording as they are before the user changes them.
        /// </summary>
        public static ScreenRecord CreateDefaultMp4() =>
            new ScreenRecord(ScreenRecordOutput.Mp4, 30, 0, 100, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyVideos), "Screen recordings"));

        public ScreenRecord CreateCopy() =>
            new ScreenRecord(Output, LimitInSeconds, CompressionInPercent, ResolutionInPercent, OutputFileLocation)
            {
                OutputFileName = OutputFileName,
                ScreenRecordArea = ScreenRecordArea
            };

        /// <summary>
        /// Sets the settings: the limit is kept between 1 and Settings.ScreenRecordingInSeconds, the compression
        /// and resolution become the nearest entry of their lists (ScreenRecordManager), a blank
        /// folder keeps the one set before.
        /// </summary>
        public void Update(int limitInSeconds, int compressionInPercent, int resolutionInPercent, string outputFileLocation)
        {
            LimitInSeconds = Math.Max(1, Math.Min(Manager.Core.Settings.ScreenRecordingInSeconds, limitInSeconds));
            CompressionInPercent = ScreenRecordManager.GetNearestKey(ScreenRecordManager.Compressions.Keys, compressionInPercent);
            ResolutionInPercent = ScreenRecordManager.GetNearestKey(ScreenRecordManager.ScreenRecordResolutions.Keys, resolutionInPercent);
            if (!string.IsNullOrWhiteSpace(outputFileLocation))
            {
                OutputFileLocation = outputFileLocation;
            }
        }

        /// <summary>
        /// The settings for a problem report; the folder only in a beta build, else the mask.
        /// </summary>
        public string Information(bool betaVersion, string mask) =>
            $"{Output}: {LimitInSeconds} s, compression {CompressionInPercent} %, resolution {ResolutionInPercent} %, folder {(OutputFileLocation == null ? "-" : betaVersion ? OutputFileLocation : mask)}";

        public override string ToString() => Information(false, "***");
    }
}
