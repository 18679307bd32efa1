// Stand-in for Unity's bridge to Java on Android. The device and the app's activity
// (de.allera.witze.MainActivity: speech, sharing, toasts) are not rebuilt: each static call is
// printed with its class, method and arguments.
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected string className;

		public AndroidJavaObject(string className) => this.className = className;

		public override string ToString() => className;
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject =>
			(T)new AndroidJavaObject(className + "." + fieldName);

		public void CallStatic(string methodName, params object[] args) =>
			Engine.Log("Java " + className + "." + methodName + "(" + string.Join(", ", args.Select(a =>
				a is string s ? "\"" + s + "\"" : System.Convert.ToString(a, CultureInfo.InvariantCulture))) + ")");
	}
}
