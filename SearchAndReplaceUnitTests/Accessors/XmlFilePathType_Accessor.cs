/*
 * Wraps the XmlFilePathType enum for tests. The static constructor loads the type, instances hold
 * a boxed value inside a PrivateObject, and the static properties FilePath and Absolute read the
 * named enum members from the type by reflection.
 */
namespace TalleNex.EPiServer.SearchAndReplace
{
using System;
using Microsoft.VisualStudio.TestTools.UnitTesting;


[Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("TalleNex.EPiServer.SearchAndReplace.XmlFilePathType")]
public class XmlFilePathType_Accessor : BaseShadow {
    
    protected static PrivateType m_privateType;
    
    static XmlFilePathType_Accessor() {
        m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.XmlFilePathType");
    }
    
    public XmlFilePathType_Accessor(PrivateObject instance) : 
            base(instance) {
    }
    
    /// <summary>
    /// Builds the wrapped object from the referenced type with a null argument array, rather than
    /// attaching to an existing value.
    /// </summary>
    public XmlFilePathType_Accessor() : 
            base(new PrivateObject(m_privateType.ReferencedType, ((object[])(null)))) {
    }
    
    public static PrivateType ShadowedType {
        get {
            return m_privateType;
        }
    }
    
    public static XmlFilePathType_Accessor AttachShadow(object instance) {
        return new XmlFilePathType_Accessor(new PrivateObject(instance, m_privateType));
    }
    
    /// <summary>
    /// value__ is the runtime's name for an enum's underlying integer field. Reading it gives the
    /// numeric value of the wrapped member.
    /// </summary>
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("value__")]
    public int value__ {
        get {
            return ((int)(m_privateObject.GetField("value__")));
        }
        set {
            m_privateObject.SetField("value__", value);
        }
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("FilePath")]
    public static global::TalleNex.EPiServer.SearchAndReplace.XmlFilePathType FilePath {
        get {
            return ((global::TalleNex.EPiServer.SearchAndReplace.XmlFilePathType)(m_privateType.GetStaticField("FilePath")));
        }
    }
    
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Absolute")]
    public static global::TalleNex.EPiServer.SearchAndReplace.XmlFilePathType Absolute {
        get {
            return ((global::TalleNex.EPiServer.SearchAndReplace.XmlFilePathType)(m_privateType.GetStaticField("Absolute")));
        }
    }
}
}
