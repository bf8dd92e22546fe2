/*
 * Serializable word-position layout: an overlay holds lines of words, and each word carries its
 * text and a box given by left, top, height and width.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Common
{
    [DataContract]
   public class Overlay
    {
        [DataMember]
        public List<Line> Lines;
        [DataMember]
        public bool HasOverlay;
        [DataMember]
        public string Message;
    }

    [DataContract]
    public class Line
    {
        [DataMember]
        public List<Word> Words;
        /// <summary>
        /// Stored as plain values; this type does not derive them from Words.
        /// </summary>
        [DataMember]
        public double MaxHeight;
        [DataMember]
        public double MinTop;
    }

    [DataContract]
    public class Word
    {
        [DataMember]
        public string WordText;
        [DataMember]
        public double Left;
        [DataMember]
        public double Top;
        [DataMember]
        public double Height;
        [DataMember]
        public double Width;

    }
}
