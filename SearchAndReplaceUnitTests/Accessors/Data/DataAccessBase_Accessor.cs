/*
 * Gives unit tests typed access to the non-public members of the product's DataAccessBase class
 * and its nested BuildEntitiesDelegate type by forwarding each call through reflection. A test
 * wraps an existing object with AttachShadow or the constructor, which hands a PrivateObject to
 * BaseShadow, and every method or property then packs its parameter types and argument values into
 * two parallel arrays and passes them to Invoke, GetField or SetField by member name. Results come
 * back as object and are cast to the declared return type. Each class resolves its target type
 * once, in a static constructor, and shares it across all instances.
 */
namespace TalleNex.EPiServer.SearchAndReplace.Data
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;

    [Shadowing("TalleNex.EPiServer.SearchAndReplace.Data.DataAccessBase")]
    public class DataAccessBase_Accessor : BaseShadow, IDisposable
    {
        /// <summary>
        /// Reflection handle to the shadowed type, shared by every accessor instance and used by
        /// AttachShadow to build the PrivateObject.
        /// </summary>
        protected static PrivateType m_privateType;

        static DataAccessBase_Accessor()
        {
            // Any exception thrown while resolving the assembly or type here surfaces on first use
            // of the class as a TypeInitializationException, not at this line.
            m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.Data.DataAccessBase");
        }

        public DataAccessBase_Accessor(PrivateObject instance) : 
                base(instance)
        {
        }

        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Wraps an object created by product code, binding the PrivateObject to the DataAccessBase
        /// type so member lookups use that type.
        /// </summary>
        public static DataAccessBase_Accessor AttachShadow(object instance)
        {
            return new DataAccessBase_Accessor(new PrivateObject(instance, m_privateType));
        }

        [Shadowing("ExecuteNonQuery@2")]
        public void ExecuteNonQuery(string procedureName, List<DbParameter> parameters) {
            // a holds the parameter types and b the argument values, index for index, and both
            // must match the target signature in length and order.
            System.Type[] a = new System.Type[2];
            object[] b = new object[2];
            a[0] = typeof(string);
            a[1] = typeof(List<DbParameter>);
            b[0] = procedureName;
            b[1] = parameters;
            m_privateObject.Invoke("ExecuteNonQuery", a, b);
        }

        [Shadowing("ExecuteNonQuery@1")]
        public void ExecuteNonQuery(string commandText) {
            System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(string);
            b[0] = commandText;
            m_privateObject.Invoke("ExecuteNonQuery", a, b);
        }

        [Shadowing("ReleaseReader@1")]
        public void ReleaseReader(DbDataReader reader) {
            System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(DbDataReader);
            b[0] = reader;
            m_privateObject.Invoke("ReleaseReader", a, b);
        }

        [Shadowing("CreateStoredProcedureCommand@1")]
        public DbCommand CreateStoredProcedureCommand(string procedureName) {
            System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(string);
            b[0] = procedureName;
            // The cast throws InvalidCastException if the target returns something that is not a
            // DbCommand, while a null result passes through as null.
            return ((DbCommand)(m_privateObject.Invoke("CreateStoredProcedureCommand", a, b)));
        }

        [Shadowing("CreateCommand@1")]
        public DbCommand CreateCommand(string commandText) {
            System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(string);
            b[0] = commandText;
            return ((DbCommand)(m_privateObject.Invoke("CreateCommand", a, b)));
        }

        [Shadowing("ReleaseCommand@1")]
        public void ReleaseCommand(DbCommand command) {
            System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(DbCommand);
            b[0] = command;
            m_privateObject.Invoke("ReleaseCommand", a, b);
        }

        [Shadowing("OpenConnection@0")]
        public void OpenConnection() {
            // Empty arrays identify the parameterless OpenConnection by its signature.
            System.Type[] a = new System.Type[0];
            object[] b = new object[0];
            m_privateObject.Invoke("OpenConnection", a, b);
        }

        [Shadowing("CloseConnection@0")]
        public void CloseConnection() {
            System.Type[] a = new System.Type[0];
            object[] b = new object[0];
            m_privateObject.Invoke("CloseConnection", a, b);
        }

        /// <summary>
        /// Implements IDisposable by forwarding to the target's parameterless Dispose, so disposing
        /// the accessor, for example at the end of a using block, disposes the wrapped object and
        /// not just the wrapper.
        /// </summary>
        [Shadowing("Dispose@0")]
        public void Dispose() {
            System.Type[] a = new System.Type[0];
            object[] b = new object[0];
            m_privateObject.Invoke("Dispose", a, b);
        }

        /// <summary>
        /// The bool is boxed into b, and the Type entry is what separates this overload from the
        /// parameterless Dispose above.
        /// </summary>
        [Shadowing("Dispose@1")]
        public void Dispose(bool disposing) {
            System.Type[] a = new System.Type[1];
            object[] b = new object[1];
            a[0] = typeof(bool);
            b[0] = disposing;
            m_privateObject.Invoke("Dispose", a, b);
        }

        [Shadowing("Connection")]
        public DbConnection Connection {

            // Property accessors are reached through their CLR method names get_Connection and
            // set_Connection, so tests keep ordinary property syntax while the call still goes by
            // name.
            [Shadowing("get_Connection@0")]
            get {
                System.Type[] a = new System.Type[0];
                object[] b = new object[0];
                return ((DbConnection)(m_privateObject.Invoke("get_Connection", a, b)));
            }

            [Shadowing("set_Connection@1")]
            set {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(DbConnection);
                b[0] = value;
                m_privateObject.Invoke("set_Connection", a, b);
            }
        }

        /// <summary>
        /// Reads and writes the private field directly, skipping any property logic, and the cast
        /// unboxes the stored bool.
        /// </summary>
        [Shadowing("_disposed")]
        public bool _disposed {

            get {
                return ((bool)(m_privateObject.GetField("_disposed")));
            }

            set {
                m_privateObject.SetField("_disposed", value);
            }
        }
        
        /// <summary>
        /// Shadows the delegate type nested inside DataAccessBase, and the + in the type name is
        /// the reflection syntax for a nested type.
        /// </summary>
        [Shadowing("TalleNex.EPiServer.SearchAndReplace.Data.DataAccessBase+BuildEntitiesDelegate")]
        public class BuildEntitiesDelegate : BaseShadow
        {
            
            protected static PrivateType m_privateType;
            
            static BuildEntitiesDelegate()
            {
                m_privateType = new PrivateType("TalleNex.EPiServer.SearchAndReplace, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "TalleNex.EPiServer.SearchAndReplace.Data.DataAccessBase+BuildEntitiesDelegate");
            }
            
            public BuildEntitiesDelegate(PrivateObject instance) : 
                    base(instance)
            {
            }
            
            public static PrivateType ShadowedType
            {
                get
                {
                    return m_privateType;
                }
            }
            
            public static BuildEntitiesDelegate AttachShadow(object instance)
            {
                return new BuildEntitiesDelegate(new PrivateObject(instance, m_privateType));
            }
            
            /// <summary>
            /// Runs the wrapped delegate synchronously with the reader and returns the IList it
            /// builds.
            /// </summary>
            [Shadowing("Invoke@1")]
            virtual public System.Collections.IList Invoke(System.Data.IDataReader reader) {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(System.Data.IDataReader);
                b[0] = reader;
                return ((System.Collections.IList)(m_privateObject.Invoke("Invoke", a, b)));
            }
            
            [Shadowing("BeginInvoke@3")]
            virtual public IAsyncResult BeginInvoke(System.Data.IDataReader reader, System.AsyncCallback callback, 
                                                    object @object) {
                System.Type[] a = new System.Type[3];
                object[] b = new object[3];
                a[0] = typeof(System.Data.IDataReader);
                a[1] = typeof(System.AsyncCallback);
                a[2] = typeof(object);
                b[0] = reader;
                b[1] = callback;
                // If the state object is itself an accessor, its wrapped Target is passed instead,
                // so the delegate receives the real product object rather than the test-side
                // wrapper.
                b[2] = ((@object is BaseShadow) 
                            ? ((BaseShadow)(@object)).Target
                            : @object);
                return ((IAsyncResult)(m_privateObject.Invoke("BeginInvoke", a, b)));
            }

            /// <summary>
            /// Takes the IAsyncResult returned by BeginInvoke and yields the list the delegate
            /// produced.
            /// </summary>
            [Shadowing("EndInvoke@1")]
            virtual public System.Collections.IList EndInvoke(System.IAsyncResult result) {
                System.Type[] a = new System.Type[1];
                object[] b = new object[1];
                a[0] = typeof(System.IAsyncResult);
                b[0] = result;
                return ((System.Collections.IList)(m_privateObject.Invoke("EndInvoke", a, b)));
            }
        }
    }
}
