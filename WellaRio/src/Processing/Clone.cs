/*
 * Deep-copies an object by serializing it with DataContractSerializer into memory and reading it
 * back, keeping shared and circular references; null gives default(T).
 */
using System.IO;
using System.Runtime.Serialization;

namespace WellaRio.Processing
{
    public static class Clone<T>
    {
        public static T DeepClone(object objectToCopy)
        {
            if (objectToCopy == null) return default(T);

            using (var stream = new MemoryStream())
            {
                // The serializer is built for the object's runtime type, so the cast below throws
                // if that type isn't T.
                var serializer = new DataContractSerializer(objectToCopy.GetType(),
                    new DataContractSerializerSettings { PreserveObjectReferences = true });
                serializer.WriteObject(stream, objectToCopy);
                stream.Seek(0, SeekOrigin.Begin);
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
