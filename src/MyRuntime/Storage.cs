/*
 * Downloads Azure blobs to local disk and reads blob and container metadata, using F# function
 * types for formatting and iteration. Each public method builds its own BlobServiceClient from the
 * connection string, so calls share no client state. DownloadTo and DownloadContainer check each
 * destination with IsInsideFolder and collect progress lines in a StringBuilder. Exceptions thrown
 * during the download step are caught and returned as text. DownloadContainer passes each listed
 * blob to a BlobDownloader, which shares the log and a counter with it. The small FSharpFunc
 * subclasses apply curried printf formats one argument at a time, and Runtime orders and hashes
 * License records.
 */
namespace MyRuntime
{
  using Azure;
  using Azure.Storage.Blobs;
  using Azure.Storage.Blobs.Specialized;
  using Azure.Storage.Blobs.Models;
  using Microsoft.FSharp.Core;
  using Microsoft.FSharp.Collections;
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Text;

  [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.Module)]
  public static class Storage
  {
    /// <summary>
    /// Returns true when target resolves under folder. Both paths go through GetFullPath, so ".."
    /// segments and relative paths are resolved first. For example, folder "out" and target
    /// "out/../x.txt" resolve to the working directory's x.txt, which does not start with
    /// ".../out/", so the result is false. The comparison is ordinal and therefore case-sensitive.
    /// </summary>
    private static bool IsInsideFolder(string folder, string target)
    {
      // An empty or null folder stands for the current working directory.
      var root = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
      // The trailing separator stops a sibling such as "/data/outside" from matching the root
      // "/data/out" through a plain prefix test.
      if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()) && !root.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
        root += Path.DirectorySeparatorChar;
      var full = Path.GetFullPath(target);
      return full.StartsWith(root, StringComparison.Ordinal);
    }
    [global::System.Serializable, global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public class DownloadContent
    {
      /// <summary>
      /// Downloads a single blob to path/name. It returns a text report instead of a value, and
      /// exceptions from the transfer itself are turned into that text.
      /// </summary>
      public static string DownloadTo(string connectionString, string container, string name, string path) {
                var sb = new StringBuilder();
                var serviceClient = new BlobServiceClient(connectionString);
                var containerClient = serviceClient.GetBlobContainerClient(container);
                var blob = containerClient.GetBlobClient(name);

                // Path.Combine returns blob.Name unchanged when the name is rooted, so the
                // containment check that follows also covers absolute names.
                var target = Path.Combine(path, blob.Name);
                if (!IsInsideFolder(path, target))
                {
                    sb.AppendLine(blob.Name + " is outside the target directory");
                    return sb.ToString();
                }
                var directory = Path.GetDirectoryName(target);
                sb.AppendLine(PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, string>("target directory %P()", new object[] { directory }, null)));
                sb.AppendLine(PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, string>("downlaoding %P()", new object[] { blob.Name }, null)));
                // The blob name may contain folder segments, so the parent directory is created
                // before the SDK opens the file.
                if (!Directory.Exists(directory))
                    Directory.CreateDirectory(directory);

                try
                {
                    var downloadInfo = blob.DownloadTo(target);
                    // Only a 206 status produces the success message. Any other status returns the
                    // accumulated log, formatted into one string.
                    if (downloadInfo.Status == (int)System.Net.HttpStatusCode.PartialContent)
                    {
                      // The "count" metadata entry is optional. A null FSharpOption stands for
                      // None, and a value that is not an integer makes ParseInt32 throw, which the
                      // catch below turns into text.
                      var meta = blob.GetProperties(null, new System.Threading.CancellationToken(false)).Value.Metadata;
                      FSharpOption<int> tryCount = meta.ContainsKey("count")
                              ? FSharpOption<int>.Some(LanguagePrimitives.ParseInt32(meta["count"]))
                              : null;

                      // Without a count the message names only the blob and directory. With a
                      // count of 12, for example, it ends "It has 12 features inside."
                      return tryCount == null
                              ? PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, Tuple<string, string>>("%P() downloaded to %P()", new object[] { blob.Name, directory }, null))
                              : PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, Tuple<string, string, int>>("%P() downloaded to %P(). It has %P() features inside.", new object[] { blob.Name, directory, tryCount.Value }, null));
                    }
                    return PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, StringBuilder>("Download status doesn't indicate success. Logs %P()", new object[] { sb }, null));
                }
                catch (Exception ex)
                {
                    sb.AppendLine(ex.Message);
                    return sb.ToString();
                }
            }

      /// <summary>
      /// Downloads every blob under prefix into path and returns a summary. Blobs that would land
      /// outside path, or whose local file already exists, are logged and skipped, and they are not
      /// counted.
      /// </summary>
      public static string DownloadContainer(string connectionString, string container, string path, string prefix)
      {
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

                var serviceClient = new BlobServiceClient(connectionString);
                var containerClient = serviceClient.GetBlobContainerClient(container);
                var sb = new StringBuilder();
                // A mutable F# ref cell is used so that BlobDownloader can increment the same
                // counter this method reads afterwards.
                var counter = new FSharpRef<int>(0);
                // ToList reads the whole listing before any download begins, so the count logged
                // next covers every blob that will be visited.
                var blobItems = containerClient.GetBlobs(BlobTraits.None, BlobStates.None, prefix)
                    .ToList<BlobItem>();
                sb.AppendLine(PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, int>("about to download %P() blobs", new object[] { blobItems.Count }, null)));

                try
                {
                    // Downloads run one at a time in listing order. If one throws, the loop stops,
                    // files already written stay on disk, and the catch returns the log.
                    SeqModule.Iterate<BlobItem>(new BlobDownloader(path, containerClient, sb, counter), blobItems);
                    // The curried format takes the count first and the folder second.
                    // IntStringPartial adapts it so InvokeFast can apply both arguments; five
                    // blobs with two already present gives "Downloaded 3 files to path. ".
                    var format = PrintfModule.PrintFormatToStringThen<FSharpFunc<int, FSharpFunc<string, string>>>(
                        new PrintfFormat<FSharpFunc<int, FSharpFunc<string, string>>, Unit, string, string, Tuple<int, string>>("Downloaded %d files to %s. "));
                    // On success only the summary is returned; the per-blob log in sb is dropped.
                    return FSharpFunc<int, string>.InvokeFast<string>(new IntStringPartial(format), counter.contents, path);
                }
                catch (Exception ex)
                {
                    sb.AppendLine(ex.Message);
                    return sb.ToString();
                }
      }

      /// <summary>
      /// Reads the container's metadata dictionary rather than any blob's metadata.
      /// </summary>
      public static IDictionary<string,string> License(string connectionString, string container) {
                var serviceClient = new BlobServiceClient(connectionString);
                var containerClient = serviceClient.GetBlobContainerClient(container);

                return containerClient.GetProperties(null, new System.Threading.CancellationToken(false)).Value.Metadata;
            }

      public static string DownloadAsync(string connectionString, string container, string name) {
                var serviceClient = new BlobServiceClient(connectionString);
                var containerClient = serviceClient.GetBlobContainerClient(container);
                var blobClient = containerClient.GetBlobClient(name);

                // The whole blob is read and decoded as UTF-8 text.
                return blobClient.DownloadContent(new System.Threading.CancellationToken(false)).Value.Content.ToString();
            }

      /// <summary>
      /// Reads the blob's "count" metadata. A missing key throws KeyNotFoundException, and a
      /// non-numeric value throws from ParseInt32; neither is caught here.
      /// </summary>
      public static int Count(string connectionString, string container, string name) {
                var serviceClient = new BlobServiceClient(connectionString);
                var containerClient = serviceClient.GetBlobContainerClient(container);
                var blobClient = containerClient.GetBlobClient(name);

                System.Collections.Generic.IDictionary<string,string>
                meta = blobClient.GetProperties(null, new System.Threading.CancellationToken(false)).Value.Metadata;
                return LanguagePrimitives.ParseInt32(meta["count"]);
            }

      /// <summary>
      /// Counts the blobs whose names start with prefix by listing them all into memory, so an
      /// empty match returns 0 after one listing call.
      /// </summary>
      public static int Length(string connectionString, string container, string prefix) {
                var serviceClient = new BlobServiceClient(connectionString);
                var containerClient = serviceClient.GetBlobContainerClient(container);
                var blobItems = containerClient.GetBlobs(BlobTraits.None, BlobStates.None, prefix).ToList<BlobItem>();
                return blobItems.Count<BlobItem>();
            }
    }

    /// <summary>
    /// Per-blob action for DownloadContainer. It writes into the caller's StringBuilder and ref
    /// counter, so one instance must not be shared across concurrent runs.
    /// </summary>
    [global::System.Serializable]
    internal sealed class BlobDownloader : FSharpFunc<BlobItem, Unit>
    {
      public string path;
      public BlobContainerClient containerClient;
      public System.Text.StringBuilder LogBuilder;
      public FSharpRef<int> counter;

      [global::System.Diagnostics.DebuggerNonUserCode]
      internal BlobDownloader(
        string path
      , BlobContainerClient containerClient
      , StringBuilder logBuilder
      , FSharpRef<int> counter
      ) {
        this.path = path;
        this.containerClient = containerClient;
        this.LogBuilder = logBuilder;
        this.counter = counter;
      }

      /// <summary>
      /// Returns null because F# represents unit as null, and SeqModule.Iterate ignores the result.
      /// </summary>
      public override Unit Invoke(BlobItem blob) {
        var blobClient = containerClient.GetBlobClient(blob.Name);

        if (!IsInsideFolder(path, Path.Combine(path, blob.Name)))
        {
          LogBuilder.AppendLine(blob.Name + " is outside the target directory");
          return null;
        }

        // For a name with no folder part, GetDirectoryName gives an empty string and blobDirectory
        // is just path.
        var blobDirectory = Path.Combine(path, Path.GetDirectoryName(blob.Name));

        // CreateDirectory does nothing when the folder already exists, so this runs for every blob
        // without a check.
        Directory.CreateDirectory(blobDirectory);
        LogBuilder.AppendLine(PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, string>("created directory %P()", new object[] { blobDirectory }, null)));
        // Existing files are never overwritten; the count therefore reflects new files only.
        if (File.Exists(Path.Combine(path, blob.Name)))
        {
          LogBuilder.AppendLine(PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new PrintfFormat<FSharpFunc<string, string>, Unit, string, string, string>("%s already exists")).Invoke(blob.Name));
          return null;
        }

        LogBuilder.AppendLine(PrintfModule.PrintFormatToStringThen<string>(new PrintfFormat<string, Unit, string, string, string>("downlaod to: %P()", new object[] { System.IO.Path.Combine(path, blob.Name) }, null)));
        blobClient.DownloadTo(System.IO.Path.Combine(path, blob.Name));

        // Incremented only after DownloadTo returns, so a failed transfer is not counted.
        counter.contents = counter.contents + 1;
        return null;
      }
    }

    /// <summary>
    /// Passes a string-to-string function through unchanged. IntStringPartial returns it as the
    /// second stage of the curried format.
    /// </summary>
    [global::System.Serializable]
    internal sealed class StringFuncWrapper : FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string,string> innerFunc;

      [global::System.Diagnostics.DebuggerNonUserCode]
      internal StringFuncWrapper(
        FSharpFunc<string,string> innerFunc
      ) {
        this.innerFunc = innerFunc;
      }

      public override string Invoke(string value) {
        return innerFunc.Invoke(value);
      }
    }

    [global::System.Serializable]
    internal sealed class IntStringPartial : FSharpFunc<int,FSharpFunc<string,string>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<
        int,
            FSharpFunc<string,
             string>> innerFunc;

      [global::System.Diagnostics.DebuggerNonUserCode]
      internal IntStringPartial(
        FSharpFunc<
          int,
              FSharpFunc<string,
             string>> innerFunc
      ) {
        this.innerFunc = innerFunc;
      }

      /// <summary>
      /// Applies the count to the format, which yields a function still waiting for the folder
      /// string.
      /// </summary>
      public override FSharpFunc<string,string> Invoke(int number) {
        var applied = innerFunc.Invoke(number);

        return new StringFuncWrapper(applied);
      }
    }

    [global::System.Serializable]
    [global::Microsoft.FSharp.Core.CompilationMapping(global::Microsoft.FSharp.Core.SourceConstructFlags.ObjectType)]
    public class Blob
    {
      /// <summary>
      /// Returns the blob's own metadata dictionary, as stored on the service.
      /// </summary>
      public static IDictionary<string,string> Meta(string connectionString, string container, string name) {
                var serviceClient = new BlobServiceClient(connectionString);
                var containerClient = serviceClient.GetBlobContainerClient(container);

                var blobClient = containerClient.GetBlobClient(name);
                
                return blobClient.GetProperties(null, new System.Threading.CancellationToken(false)).Value.Metadata;
            }

      /// <summary>
      /// Formats "license: name (url)" from the blob's metadata. Both "licenseName" and
      /// "licenseUrl" must exist, or the indexer throws KeyNotFoundException.
      /// </summary>
      public static string License(string connectionString, string container, string name) {
                var serviceClient = new BlobServiceClient(connectionString);
                var containerClient = serviceClient.GetBlobContainerClient(container);
                var blobClient = containerClient.GetBlobClient(name);

                System.Collections.Generic.IDictionary<string,string>
                info = blobClient.GetProperties(null, new System.Threading.CancellationToken(false)).Value.Metadata;
                var format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<string, string>>>(
                    new PrintfFormat<FSharpFunc<string, FSharpFunc<string, string>>, Unit, string, string, Tuple<string, string>>("license: %s (%s)"));
                // StringPairPartial applies licenseName first and licenseUrl second, matching the
                // order of the two %s slots.
                return FSharpFunc<string, string>.InvokeFast<string>(new StringPairPartial(format), info["licenseName"], info["licenseUrl"]);
            }
    }

    [global::System.Serializable]
    internal sealed class StringFuncAdapter : FSharpFunc<string, string>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<string,string> innerFunc;

      [global::System.Diagnostics.DebuggerNonUserCode]
      internal StringFuncAdapter(
        FSharpFunc<string,string> innerFunc
      ) {
        this.innerFunc = innerFunc;
      }

      public override string Invoke(string value) {
        return innerFunc.Invoke(value);
      }
    }

    [global::System.Serializable]
    internal sealed class StringPairPartial : FSharpFunc<string,FSharpFunc<string,string>>
    {
      [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
      public FSharpFunc<
        string,
            FSharpFunc<string,
             string>> innerFunc;

      [global::System.Diagnostics.DebuggerNonUserCode]
      internal StringPairPartial(
        FSharpFunc<
          string,
              FSharpFunc<string,
             string>> innerFunc
      ) {
        this.innerFunc = innerFunc;
      }

      /// <summary>
      /// Fixes the first string argument and wraps the function that remains, which waits for the
      /// second string.
      /// </summary>
      public override FSharpFunc<string,string> Invoke(string first) {
        var applied = innerFunc.Invoke(first);

        return new StringFuncAdapter(applied);
      }
    }
  }
}

namespace MyRuntime {
  using System;
  using System.Diagnostics;
  using System.Collections;
  using System.Collections.Generic;
  using System.Reflection;
  using Microsoft.FSharp.Collections;
  using Microsoft.FSharp.Control;
  using Microsoft.FSharp.Core;
  using System.Runtime.CompilerServices;

  /// <summary>
  /// Ordering and hashing helpers for License records. The unitVar parameters are ignored.
  /// </summary>
  internal static class Runtime {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal static int CompareLicenses(global::MyRuntime.License @this, global::MyRuntime.License obj, global::Microsoft.FSharp.Core.Unit unitVar) {
        int num;
        num = string.CompareOrdinal(@this.licenseLink, obj.licenseLink);
        if (num < 0)
        {
            return num;
        }
        else 
        if (num > 0)
        {
            return num;
        }
        else
        {
            int num2 = string.CompareOrdinal(@this.sourceLocation, obj.sourceLocation);
            if (num2 < 0)
            {
                return num2;
            }
            else
            if (num2 > 0)
            {
                return num2;
            }
            else
            {
                int num3 = string.CompareOrdinal(@this.uploaderName, obj.uploaderName);
                if (num3 < 0)
                {
                    return num3;
                }
                else
                if (num3 > 0)
                {
                    return num3;
                }
                else
                {
                    int num4 = string.CompareOrdinal(@this.uploadTimestamp, obj.uploadTimestamp);
                    if (num4 < 0)
                    {
                        return num4;
                    }
                    else
                    if (num4 > 0)
                    {
                        return num4;
                    }
                    else
                    {
                        // The optional notes break the final tie through F#'s structural
                        // comparison, which uses the global generic comparer.
                        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(LanguagePrimitives.GenericComparer, @this.modificationNotes, obj.modificationNotes);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same field order as CompareLicenses, but the caller's comparer decides the final
    /// optional-notes step; the string fields still compare ordinally.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal static int CompareLicensesWith(global::System.Collections.IComparer comp, global::MyRuntime.License @this, global::MyRuntime.License obj, global::Microsoft.FSharp.Core.Unit unitVar) {
        int num = string.CompareOrdinal(@this.licenseLink, obj.licenseLink);
        if (num < 0)
        {
            return num;
        }
        else
        if (num > 0)
        {
            return num;
        }
        else
        {
            int num2 = string.CompareOrdinal(@this.sourceLocation, obj.sourceLocation);
            if (num2 < 0)
            {
                return num2;
            }
            else
            if (num2 > 0)
            {
                return num2;
            }
            else
            {
                int num3 = string.CompareOrdinal(@this.uploaderName, obj.uploaderName);
                if (num3 < 0)
                {
                    return num3;
                }
                else
                if (num3 > 0)
                {
                    return num3;
                }
                else
                {
                    int num4 = string.CompareOrdinal(@this.uploadTimestamp, obj.uploadTimestamp);
                    if (num4 < 0)
                    {
                        return num4;
                    }
                    else
                    if (num4 > 0)
                    {
                        return num4;
                    }
                    else
                    {
                        return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<FSharpOption<string>>(comp, @this.modificationNotes, obj.modificationNotes);
                    }
                }
            }
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal static int HashLicense(global::System.Collections.IEqualityComparer comp, global::MyRuntime.License @this, global::Microsoft.FSharp.Core.Unit unitVar) {
        int num = 0;
            // The optional fields are hashed with the supplied comparer, while the plain strings
            // use string.GetHashCode, and null strings count as 0.
            num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp, @this.modificationNotes) + ((num << 6) + (num >> 2)));
    num = -1640531527 + ((@this.uploadTimestamp != null ? @this.uploadTimestamp.GetHashCode() : 0) + ((num << 6) + (num >> 2)));
    num = -1640531527 + ((@this.uploaderName != null ? @this.uploaderName.GetHashCode() : 0) + ((num << 6) + (num >> 2)));
    num = -1640531527 + ((@this.sourceLocation != null ? @this.sourceLocation.GetHashCode() : 0) + ((num << 6) + (num >> 2)));
    num = -1640531527 + ((@this.licenseLink != null ? @this.licenseLink.GetHashCode() : 0) + ((num << 6) + (num >> 2)));
    num = -1640531527 + ((@this.licenseLabel != null ? @this.licenseLabel.GetHashCode() : 0) + ((num << 6) + (num >> 2)));
    num = -1640531527 + (LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<FSharpOption<string>>(comp, @this.copyrightNotice) + ((num << 6) + (num >> 2)));
            return num;
    }
  }
}
