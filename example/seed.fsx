// Puts a few small GeoJSON files into container "control" of the local Azurite account, with
// public read access at container level (the provider's connection string carries no key).
#r "../src/bin/Debug/netstandard2.0/System.Memory.Data.dll"
#r "../src/bin/Debug/netstandard2.0/Azure.Core.dll"
#r "../src/bin/Debug/netstandard2.0/Azure.Storage.Common.dll"
#r "../src/bin/Debug/netstandard2.0/Azure.Storage.Blobs.dll"

open System.Collections.Generic
open Azure.Storage.Blobs
open Azure.Storage.Blobs.Models

let container = BlobContainerClient("UseDevelopmentStorage=true", "control")
container.CreateIfNotExists(PublicAccessType.BlobContainer) |> ignore

let feature name = sprintf """{"type":"Feature","properties":{"name":"%s"},"geometry":{"type":"Point","coordinates":[4.9,52.4]}}""" name

let put (name: string) (names: string list) (count: bool) =
    let content = sprintf """{"type":"FeatureCollection","features":[%s]}""" (names |> List.map feature |> String.concat ",")
    let metadata = Dictionary<string, string>()
    if count then metadata.["count"] <- string names.Length
    metadata.["licenseName"] <- "CC-BY-4.0"
    metadata.["licenseUrl"] <- "https://creativecommons.org/licenses/by/4.0/"
    let options = BlobUploadOptions(Metadata = metadata)
    container.GetBlobClient(name).Upload(System.BinaryData.FromString content, options) |> ignore
    printfn "seeded %s" name

put "roads.geojson" [ "A1"; "A2" ] true
put "rivers/rhine.geojson" [ "Rhine" ] true
put "rivers/delta/meuse.geojson" [ "Meuse"; "Waal"; "Lek" ] true
put "parks/vondelpark.geojson" [ "Vondelpark" ] false
