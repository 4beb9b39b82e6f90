/*
 * Wraps any managed value in a Java.Lang.Object subclass so it can be passed where a Java object
 * is needed, and exposes it read-only through Value.
 */
using Java.Lang;

namespace Utils
{
	public class JavaObjectWrapper<T> : Object
	{
		private T _managedObject;

		public JavaObjectWrapper(T managedObject)
		{
			_managedObject = managedObject;
		}

		public T Value
		{
			get { return _managedObject; }
		}
	}
}
