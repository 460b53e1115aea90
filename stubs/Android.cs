// Stand-in for the device's Java side and its exit-dialog plugin: each call says what it would reach.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal string className;
		public void Call(string methodName) { Debug.Log("Java: " + className + "." + methodName + "()"); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { this.className = className; }

		public T CallStatic<T>(string methodName) where T : AndroidJavaObject, new()
		{
			Call(methodName);
			return new T { className = className };
		}
	}
}
