/*
 * Checks, one member at a time, what the provided types printed when run against container
 * "control". Every test reads values that the shared fixture captured from one script run, and
 * files that run wrote under the fixture's Root. None of the tests contact storage or start
 * `dotnet fsi` themselves. Local turns a relative path under Root into the absolute form that the
 * printed download messages use.
 */
using System.IO;
using Xunit;

namespace GeojsonCloud.Tests
{
    /// <summary>
    /// The provided types as the F# compiler builds them from container "control" and runs them.
    /// </summary>
    [Collection("control")]
    public sealed class ProviderTests
    {
        private readonly ControlContainer control;

        public ProviderTests(ControlContainer control)
        {
            this.control = control;
        }

        /// <summary>
        /// Throws KeyNotFoundException if the script never printed this key.
        /// </summary>
        private string Printed(string key) => control.Printed[key];

        private string Local(params string[] parts) => Path.Combine(control.Root, Path.Combine(parts));

        [Fact]
        public void TheTypeTreeFollowsTheFoldersAndFileNames()
        {
            // G.Rivers.Delta.Meuse only compiles when folders nest by their last segment.
            Assert.Equal("Meuse.geojson", Printed("meuse.Name"));
            // A blob still being uploaded (blocks staged, none committed) gets no type.
            Assert.Contains("error FS0039: The type 'Parks' does not define a field, constructor, or member named 'Wip'", control.UncommittedUse);
        }

        [Fact]
        public void RootNrOfItemsCountsEveryBlob()
        {
            // Counts roads, rhine, meuse, vondelpark and "../x": five committed blobs. The staged
            // block is not among them.
            Assert.Equal("5", Printed("root.NrOfItems"));
        }

        [Fact]
        public void RootDownloadKeepsFoldersUnderGeojsonByDefault()
        {
            // Four files are downloaded because the "../x" blob is skipped. The relative default
            // folder is printed exactly as given.
            Assert.Equal("Downloaded 4 files to geojson.", Printed("root.download"));
            Assert.Equal(ControlContainer.Roads, File.ReadAllText(Local("geojson", "roads.geojson")));
            Assert.True(File.Exists(Local("geojson", "rivers", "delta", "meuse.geojson")));
            Assert.True(File.Exists(Local("geojson", "parks", "vondelpark.geojson")));
        }

        [Fact]
        public void FolderNrOfItemsAndDownloadCoverItsPrefix()
        {
            // Rivers counts both blobs under its prefix, including the one in the nested delta
            // folder. Delta counts only meuse.
            Assert.Equal("2", Printed("rivers.NrOfItems"));
            Assert.Equal("1", Printed("delta.NrOfItems"));
            Assert.Equal("Downloaded 2 files to " + Local("rivers") + ".", Printed("rivers.download"));
            // The full blob name is kept under the target folder, so the rivers prefix appears
            // twice in the path.
            Assert.True(File.Exists(Local("rivers", "rivers", "rhine.geojson")));
            Assert.True(File.Exists(Local("rivers", "rivers", "delta", "meuse.geojson")));
            Assert.False(File.Exists(Local("rivers", "roads.geojson")));
        }

        [Fact]
        public void FileNameAndPath()
        {
            Assert.Equal("Roads.geojson", Printed("roads.Name"));
            Assert.Equal(ControlContainer.Url + "/control/roads.geojson", Printed("roads.Path"));
        }

        [Fact]
        public void FileContentIsTheBlobText()
        {
            Assert.Equal(ControlContainer.Roads, Printed("roads.Content"));
        }

        [Fact]
        public void FileNrOfFeaturesIsTheCountMetadata()
        {
            Assert.Equal("2", Printed("roads.NrOfFeatures"));
        }

        [Fact]
        public void FileMetadataIsTheBlobMetadata()
        {
            // The script sorts the pairs, so this order does not depend on how the metadata is
            // listed.
            Assert.Equal("count:2,licenseName:CC-BY-4.0,licenseUrl:https://creativecommons.org/licenses/by/4.0/", Printed("roads.Metadata"));
        }

        [Fact]
        public void FileAttributionNamesTheLicense()
        {
            Assert.Equal("license: CC-BY-4.0 (https://creativecommons.org/licenses/by/4.0/)", Printed("roads.Attribution"));
        }

        [Fact]
        public void FileDownloadWritesTheBlobAndReportsItsFeatures()
        {
            // The feature count of 2 comes from the blob's count metadata.
            Assert.Equal("roads.geojson downloaded to " + Local("roads") + ". It has 2 features inside.", Printed("roads.download"));
            Assert.Equal(ControlContainer.Roads, File.ReadAllText(Local("roads", "roads.geojson")));
        }

        [Fact]
        public void NamesOutsideTheTargetFolderAreNeverWritten()
        {
            // Root download: five blobs, four counted, nothing beside the target folder.
            Assert.StartsWith("Downloaded 4 files", Printed("root.download"));
            // Root is the parent of the "geojson" folder, so this is where "../x" would land if it
            // escaped.
            Assert.False(File.Exists(Local("x.geojson")));
            Assert.EndsWith("is outside the target directory", Printed("outside.download"));
            // Even the target folder of a refused download is never created.
            Assert.False(Directory.Exists(Local("outside")));
        }

        [Fact]
        public void ContainerDownloadKeepsExistingFilesAndLeavesThemUncounted()
        {
            // Four downloadable blobs minus the one that already exists gives 3.
            Assert.StartsWith("Downloaded 3 files", Printed("existing.download"));
            Assert.Equal("old", File.ReadAllText(Local("existing", "roads.geojson")));
        }

        [Fact]
        public void MissingMetadata()
        {
            // A blob with no count metadata gets a shorter message with no feature sentence. The
            // folder printed is the blob's own folder under the target.
            Assert.Equal("parks/vondelpark.geojson downloaded to " + Local("park", "parks"), Printed("park.download"));
            Assert.Equal("KeyNotFoundException", Printed("park.NrOfFeatures"));
            Assert.Equal("KeyNotFoundException", Printed("park.Attribution"));
        }
    }
}
