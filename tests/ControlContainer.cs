/*
 * Builds one shared fixture for the provider tests. It resets container "control" in the local
 * storage emulator and fills it with known blobs, including a staged uncommitted block and a blob
 * named with "..". It then writes an F# script that references GeojsonCloud.dll and runs it under
 * `dotnet fsi`. Each `key=value` line the script prints is kept in `Printed` for the tests to
 * read. A second script, which is expected not to compile, keeps its compiler output in
 * `UncommittedUse`.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Azure.Storage.Blobs.Specialized;
using Azure.Storage.Sas;
using Xunit;

namespace GeojsonCloud.Tests
{
    /// <summary>
    /// Seeds container "control" of the Azurite account, then uses the provided types once in
    /// `dotnet fsi`, as a user does, and keeps what each member printed.
    /// </summary>
    public sealed class ControlContainer
    {
        public const string Url = "http://127.0.0.1:10000/devstoreaccount1";
        public const string Roads = "{\"type\":\"FeatureCollection\",\"features\":[{\"id\":1},{\"id\":2}]}";

        /// <summary>
        /// A new folder under the temp path for each fixture, so downloads from earlier runs never
        /// satisfy or break a file check.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "geojsoncloud-tests-" + Guid.NewGuid().ToString("N"));
        public readonly Dictionary<string, string> Printed = new Dictionary<string, string>();
        /// <summary>What `dotnet fsi` said of a script that names the type of the upload in progress.</summary>
        public readonly string UncommittedUse;

        public ControlContainer()
        {
            // The connection string selects the local development account, the same account `Url`
            // names for the script.
            var container = new BlobContainerClient("UseDevelopmentStorage=true", "control");
            // BlobContainer access lets the blobs be read anonymously, and the script's type is
            // given only the bare URL.
            container.CreateIfNotExists(PublicAccessType.BlobContainer);
            // Removes blobs left by a previous run so that counts such as the root's 5 are exact.
            foreach (var blob in container.GetBlobs())
            {
                container.DeleteBlob(blob.Name);
            }
            // A license on the container itself. The vondelpark blob carries no license keys and
            // is still expected to throw on Attribution, so this value is not used in its place.
            container.SetMetadata(new Dictionary<string, string> { ["licenseName"] = "ODbL" });
            var licensed = new Dictionary<string, string> { ["licenseName"] = "CC-BY-4.0", ["licenseUrl"] = "https://creativecommons.org/licenses/by/4.0/" };
            // Each blob gets its own copy of the license keys plus a count. Roads has count 2,
            // which matches its two features.
            Put(container, "roads.geojson", Roads, new Dictionary<string, string>(licensed) { ["count"] = "2" });
            Put(container, "rivers/rhine.geojson", "{\"river\":\"rhine\"}", new Dictionary<string, string>(licensed) { ["count"] = "1" });
            // Count 3 does not match this blob's content, so tests reading 3 would show that
            // NrOfFeatures comes from metadata.
            Put(container, "rivers/delta/meuse.geojson", "{\"river\":\"meuse\"}", new Dictionary<string, string> { ["count"] = "3" });
            Put(container, "parks/vondelpark.geojson", "{\"park\":\"vondelpark\"}", new Dictionary<string, string>());
            // An upload in progress: a staged block, not yet committed, is no blob to read.
            container.GetBlockBlobClient("parks/wip.geojson").StageBlock(Convert.ToBase64String(new byte[] { 1 }), new MemoryStream(new byte[] { 1 }));

            // The Azure SDK refuses a blob name with "..", but Azurite stores one sent raw.
            var sas = container.GenerateSasUri(BlobContainerSasPermissions.All, DateTimeOffset.UtcNow.AddHours(1));
            // The SAS query authorises this raw REST Put, which sends the name "../x.geojson" with
            // its slash percent-encoded.
            using (var http = new HttpClient())
            using (var put = new HttpRequestMessage(HttpMethod.Put, new Uri(container.Uri + "/..%2Fx.geojson" + sas.Query)))
            {
                // Put Blob requires the blob type header.
                put.Headers.Add("x-ms-blob-type", "BlockBlob");
                put.Content = new StringContent("{\"outside\":true}");
                // Any error response throws here, which fails the whole fixture.
                http.Send(put).EnsureSuccessStatusCode();
            }

            // A pre-existing roads.geojson is left as "old" by the container download into this
            // folder, so 4 blobs report 3 files.
            Directory.CreateDirectory(Path.Combine(Root, "existing"));
            File.WriteAllText(Path.Combine(Root, "existing", "roads.geojson"), "old");
            // Every line the script prints is `key=value`. The `fails` helper turns an exception
            // into its type name, so one failing member does not stop the rest of the script.
            Run(@"
let dir (name: string) = System.IO.Path.Combine(__SOURCE_DIRECTORY__, name)
let fails f = try f () |> ignore; ""no exception"" with e -> e.GetType().Name
printfn ""root.NrOfItems=%d"" G.NrOfItems
printfn ""root.download=%s"" (G.download ())
printfn ""existing.download=%s"" (G.download (dir ""existing""))
printfn ""rivers.NrOfItems=%d"" G.Rivers.NrOfItems
printfn ""rivers.download=%s"" (G.Rivers.download (dir ""rivers""))
printfn ""delta.NrOfItems=%d"" G.Rivers.Delta.NrOfItems
printfn ""meuse.Name=%s"" G.Rivers.Delta.Meuse.Name
printfn ""roads.Name=%s"" G.Roads.Name
printfn ""roads.Path=%s"" G.Roads.Path
printfn ""roads.Content=%s"" G.Roads.Content
printfn ""roads.NrOfFeatures=%d"" G.Roads.NrOfFeatures
printfn ""roads.Metadata=%s"" (G.Roads.Metadata |> Seq.map (fun kv -> kv.Key + "":"" + kv.Value) |> Seq.sort |> String.concat "","")
printfn ""roads.Attribution=%s"" G.Roads.Attribution
printfn ""roads.download=%s"" (G.Roads.download (dir ""roads""))
printfn ""park.download=%s"" (G.Parks.Vondelpark.download (dir ""park""))
printfn ""park.NrOfFeatures=%s"" (fails (fun () -> G.Parks.Vondelpark.NrOfFeatures))
printfn ""park.Attribution=%s"" (fails (fun () -> G.Parks.Vondelpark.Attribution))
printfn ""outside.download=%s"" ((G.``..``.X.download (dir ""outside/in"")).Trim())
");
            // This script is expected to fail to compile, so its exit code is ignored and only the
            // text is kept.
            UncommittedUse = Fsi("uncommitted.fsx", "printfn \"%s\" G.Parks.Wip.Content").Item2;
        }

        private static void Put(BlobContainerClient container, string name, string content, Dictionary<string, string> metadata)
        {
            container.GetBlobClient(name).Upload(BinaryData.FromString(content), new BlobUploadOptions { Metadata = metadata });
        }

        /// <summary>
        /// Runs the main script and requires exit code 0, with the output as the failure message.
        /// For each line containing '=', the text before the first '=' becomes the key and the
        /// rest, trimmed at the end (including any '\r'), becomes the value.
        /// </summary>
        private void Run(string body)
        {
            var (exitCode, output) = Fsi("script.fsx", body);
            Assert.True(exitCode == 0, output);
            foreach (var line in output.Split('\n').Where(l => l.Contains('=')))
            {
                Printed[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1).TrimEnd();
            }
        }

        /// <summary>
        /// Writes a script that starts with `#r` pointing at the provider DLL beside the test
        /// assembly and declares `type G` on `Url`, then appends `body`. Returns the exit code and
        /// stdout followed by stderr.
        /// </summary>
        private (int, string) Fsi(string name, string body)
        {
            var script = Path.Combine(Root, name);
            File.WriteAllText(script,
                "#r @\"" + Path.Combine(AppContext.BaseDirectory, "GeojsonCloud.dll") + "\"\n" +
                "type G = GeojsonCloud.GeojsonCloudProvider<\"" + Url + "\">\n" + body);
            // Using Root as the working directory makes the default "geojson" download folder land
            // under Root.
            var start = new ProcessStartInfo("dotnet", "fsi " + script)
            {
                WorkingDirectory = Root,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using (var fsi = Process.Start(start))
            {
                // Stderr is read asynchronously while stdout is read to the end, so neither pipe
                // can fill up and block the process.
                var error = fsi.StandardError.ReadToEndAsync();
                var output = fsi.StandardOutput.ReadToEnd();
                fsi.WaitForExit();
                return (fsi.ExitCode, output + error.Result);
            }
        }
    }

    /// <summary>
    /// Every test class marked with Collection("control") shares a single ControlContainer, built
    /// once before the first of them runs.
    /// </summary>
    [CollectionDefinition("control")]
    public sealed class ControlCollection : ICollectionFixture<ControlContainer>
    {
    }
}
