// Uses the provided types of container "control" (seeded by seed.fsx) and prints every member once.
#r "../src/bin/Debug/netstandard2.0/GeojsonCloud.dll"

type G = GeojsonCloud.GeojsonCloudProvider<"http://127.0.0.1:10000/devstoreaccount1">

let out = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "geojsoncloud-" + System.Guid.NewGuid().ToString("N"))

printfn "G.NrOfItems = %d" G.NrOfItems
printfn "G.download = %s" (G.download (System.IO.Path.Combine(out, "all")))
printfn "G.Rivers.NrOfItems = %d" G.Rivers.NrOfItems
printfn "G.Rivers.download = %s" (G.Rivers.download (System.IO.Path.Combine(out, "rivers")))
printfn "G.Rivers.Rhine.Name = %s" G.Rivers.Rhine.Name
printfn "G.Rivers.Rhine.Path = %s" G.Rivers.Rhine.Path
printfn "G.Rivers.Rhine.Content = %s" G.Rivers.Rhine.Content
printfn "G.Rivers.Rhine.NrOfFeatures = %d" G.Rivers.Rhine.NrOfFeatures
printfn "G.Rivers.Rhine.Metadata = %A" (List.ofSeq G.Rivers.Rhine.Metadata)
printfn "G.Rivers.Rhine.Attribution = %s" G.Rivers.Rhine.Attribution
printfn "G.Rivers.Rhine.download = %s" (G.Rivers.Rhine.download (System.IO.Path.Combine(out, "rhine")))
printfn "G.Parks.Vondelpark.download = %s" (G.Parks.Vondelpark.download (System.IO.Path.Combine(out, "park")))
