// Stand-in for MSTest's private-accessor base, which no test framework that runs here holds:
// the two types that the generated accessors derive from and are marked with. They are built on
// MSTest's own PrivateObject.
using System;

namespace Microsoft.VisualStudio.TestTools.UnitTesting
{
    /// <summary>
    /// Base of every generated accessor: holds the wrapped object.
    /// </summary>
    public abstract class BaseShadow
    {
        /// <summary>
        /// The wrapped object, reached by member name.
        /// </summary>
        protected PrivateObject m_privateObject;

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseShadow"/> class.
        /// </summary>
        /// <param name="privateObject">The wrapped object.</param>
        protected BaseShadow(PrivateObject privateObject)
        {
            m_privateObject = privateObject;
        }

        /// <summary>
        /// Gets the object that this accessor wraps.
        /// </summary>
        public object Target
        {
            get { return m_privateObject.Target; }
        }
    }

    /// <summary>
    /// Names the member or type that an accessor member shadows.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class ShadowingAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ShadowingAttribute"/> class.
        /// </summary>
        /// <param name="shadowing">The shadowed name.</param>
        public ShadowingAttribute(string shadowing)
        {
            Shadowing = shadowing;
        }

        /// <summary>
        /// Gets the shadowed name.
        /// </summary>
        public string Shadowing { get; private set; }
    }
}
