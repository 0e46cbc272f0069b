/*
 * xUnit checks cover an XML round trip of Location, URI joining and trailing-slash formatting,
 * conversion between the two item enums, and reading HTTP content under a timeout.
 */
namespace SeamlessUpdater.Core.Tests;

using System.IO.Pipelines;
using System.Xml.Serialization;
using SeamlessUpdater.Common.Functions;
using Xunit;

public class Tests
{
    [Fact]
    public void LocationIsWrittenAndReadAsXml()
    {
        var serializer = new XmlSerializer(typeof(Location));
        var writer = new StringWriter();
        serializer.Serialize(writer, new Location
        {
            Components =
            {
                new() { Name = "app", Location = "app/" },
                new() { Name = "data", Location = "data/" },
            },
        });
        // Deserializing the written text checks that the component list survives the round trip,
        // in order.
        var read = (Location)serializer.Deserialize(new StringReader(writer.ToString()))!;
        Assert.Equal(["app:app/", "data:data/"], read.Components.Select(c => $"{c.Name}:{c.Location}"));
    }

    [Fact]
    public void AppendAndFormatPutOneSlash()
    {
        // The slashes around "/b/" and "/c" collapse so that only one slash separates each
        // segment.
        Assert.Equal("http://h/a/b/c", new Uri("http://h/a/").Append("/b/", "/c").AbsoluteUri);
        Assert.Equal("http://h/a/", new Uri("http://h/a").Format().AbsoluteUri);
        Assert.Equal("http://h/a/", new Uri("http://h/a/").Format().AbsoluteUri);
    }

    [Fact]
    public void ConvertItemTypesBothWays()
    {
        Assert.Equal(ItemType.File, Fetcher.ItemType.File.Convert());
        Assert.Equal(Fetcher.ItemType.Directory, ItemType.Directory.Convert());
        // Casting 9 gives an undefined member, and the expected message ends with that raw number.
        Assert.Equal("Unknown type 9", Assert.Throws<Exception>(() => ((ItemType)9).Convert()).Message);
        Assert.Throws<Exception>(() => ((Fetcher.ItemType)9).Convert());
    }

    [Fact]
    public void ConvertContentOrTimeout()
    {
        Assert.Equal("body", new StringContent("body").Convert(5000));
        // Nothing ever writes to this pipe, so the read cannot finish and must hit the 100
        // timeout.
        var never = new StreamContent(new Pipe().Reader.AsStream());
        Assert.Equal("HttpContent.ReadAsStringAsync timeout ", never.Convert(100));
    }
}
