using System.IO;
using System.Xml.Serialization;

namespace Sumo
{
    public static class CloneHelper
    {
        /// <summary>
        /// A deep copy made by writing the value out with XmlSerializer and reading it back, so only
        /// what XmlSerializer keeps (public read/write members) is copied.
        /// </summary>
        public static T Clone<T>(T value)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.Serialize(stream, value);
                stream.Position = 0;
                return (T)serializer.Deserialize(stream);
            }
        }
    }
}
