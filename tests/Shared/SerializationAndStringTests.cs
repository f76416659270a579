using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Xml.Serialization;
using QuaneniaSoftware.Products;
using QuaneniaSoftware.Windows.Serialization;
using Xunit;

namespace Supremacy.Tests.Shared
{
    public class SerializationAndStringTests
    {
        public class XmlBox : XmlObjectBase
        {
            [XmlAttribute]
            public int Width { get; set; }
        }

        private class Box
        {
            public int Width;
        }

        private class BoxSerializer : XmlSerializerBase<Box, XmlBox>
        {
            public override void ApplyTo(Box obj)
            {
                obj.Width = RootNode.Width;
                ObjectDeserializedHandler?.Invoke(this, new ItemSerializationEventArgs(obj, RootNode));
            }

            public override XmlBox CreateRootNodeFor(Box obj) => new XmlBox { Width = obj.Width };

            protected override XmlSerializer GetXmlSerializer() => new XmlSerializer(typeof(XmlBox));
        }

        private class TableResourceManager : ResourceManager
        {
            public override string GetString(string name, CultureInfo culture) => name == "Greeting" ? "Hello {0}" : null;
        }

        private class Strings : SRBase
        {
            public override ResourceManager ResourceManager { get; } = new TableResourceManager();
            public string Get(string name, params object[] args) => GetStringCore(name, args);
            public void Set(string name, string value) => SetCustomStringCore(name, value);
            public void Remove(string name) => RemoveCustomStringCore(name);
        }

        [Fact]
        public void SavedLayoutIsReadBackAndAppliedToAnotherObject()
        {
            var text = new BoxSerializer().SaveToString(new Box { Width = 42 });
            var target = new Box();
            var applied = new List<object>();
            var serializer = new BoxSerializer { ObjectDeserializedHandler = (sender, e) => applied.Add(e.Item) };

            serializer.LoadFromString(text, target);

            Assert.Equal(42, target.Width);
            Assert.Equal(42, serializer.RootNode.Width);
            Assert.Equal(new object[] { target }, applied);
        }

        [Fact]
        public void CustomStringOverridesTheResourceUntilRemoved()
        {
            var strings = new Strings();
            Assert.Equal("Hello Ann", strings.Get("Greeting", "Ann"));
            Assert.Equal("Hello {0}", strings.Get("Greeting"));

            strings.Set("Greeting", "Hi {0}");
            Assert.Equal("Hi Bob", strings.Get("Greeting", "Bob"));

            strings.Remove("Greeting");
            Assert.Equal("Hello Bob", strings.Get("Greeting", "Bob"));
            Assert.Null(strings.Get("Missing"));
        }
    }
}
