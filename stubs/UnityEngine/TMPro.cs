// Stand-in for TextMesh Pro (no engine here): texts with their <link> tags parsed; there is no layout.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public abstract class TMP_Text : Graphic
    {
        string content = "";
        TMP_TextInfo info;       // parsed from content on demand
        string infoOf;

        public virtual string text
        {
            get => content;
            set => content = value;
        }

        public TMP_TextInfo textInfo
        {
            get
            {
                // This reparses whenever the text has changed, whereas TextMesh Pro fills textInfo
                // only when it regenerates its mesh, as on ForceMeshUpdate.
                if (info == null || !ReferenceEquals(infoOf, content))
                {
                    info = TMP_TextInfo.Parse(content);
                    infoOf = content;
                }
                return info;
            }
        }
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }

    public class TMP_TextInfo
    {
        static readonly Regex Link = new Regex("<link=\"([^\"]*)\">(.*?)</link>",
            RegexOptions.Singleline | RegexOptions.Compiled);

        public TMP_LinkInfo[] linkInfo = new TMP_LinkInfo[0];
        public int linkCount;

        internal static TMP_TextInfo Parse(string text)
        {
            var links = new List<TMP_LinkInfo>();
            if (!string.IsNullOrEmpty(text))
                foreach (Match m in Link.Matches(text))
                    links.Add(new TMP_LinkInfo(m.Groups[1].Value));
            return new TMP_TextInfo { linkInfo = links.ToArray(), linkCount = links.Count };
        }
    }

    public struct TMP_LinkInfo
    {
        readonly string id;

        internal TMP_LinkInfo(string id) { this.id = id; }

        public string GetLinkID() => id;
    }

    public static class TMP_TextUtilities
    {
        // No layout: any position hits the first link.
        public static int FindIntersectingLink(TMP_Text text, Vector3 position, Camera camera) =>
            text.textInfo.linkCount > 0 ? 0 : -1;
    }
}
