/*
 * Defines two DataContract types holding a keyword, area, page number and device string; only
 * members marked DataMember are serialized, under their property names as written.
 */
using System.Runtime.Serialization;

namespace CJsonLibrary
{
    [DataContract]
    public class GETPREVIEW_BUILD1
    {
        [DataMember] public string keyword { get; set; }
        [DataMember] public int area { get; set; }
        [DataMember] public int pageNo { get; set; }
        [DataMember] public string device { get; set; }
        /// <summary>
        /// Only the first contract has this integer field; the second matches it in every other
        /// member.
        /// </summary>
        [DataMember] public int html5Enable { get; set; }
    }

    [DataContract]
    public class GETPREVIEW_SEC_BUILD1
    {
        [DataMember] public string keyword { get; set; }
        [DataMember] public int area { get; set; }
        [DataMember] public int pageNo { get; set; }
        [DataMember] public string device { get; set; }
    }
}
