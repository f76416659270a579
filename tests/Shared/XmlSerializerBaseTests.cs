using System.Collections.Generic;
using System.Xml.Serialization;
using QuaneniaSoftware.Windows.Serialization;
using Xunit;

namespace Supremacy.Tests.Shared
{
    public class XmlSerializerBaseTests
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
    }
}
