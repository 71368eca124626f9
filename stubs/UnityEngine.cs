// A stand-in for the Unity engine: what src/ calls.
global using System.Numerics;
namespace UnityEngine;

public static class Extensions
{
    extension(Vector3) { public static Vector3 forward => Vector3.UnitZ; }

    extension(ref Quaternion q)
    {
        public static Quaternion LookRotation(Vector3 forward, Vector3 up) => Quaternion.CreateFromRotationMatrix(Matrix4x4.CreateWorld(default, -forward, up));
        public float x { set => q.X = value; }
        public float y { set => q.Y = value; }
    }
}

public static class Time { public static float deltaTime = 0.02f, time; }
public class Rigidbody2D { public Vector3 velocity; }
public class Collider2D { public string tag; public bool CompareTag(string tag) => this.tag == tag; }

public class Transform
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;
    public Vector3 up => Vector3.Transform(Vector3.UnitY, Quaternion.Normalize(rotation));
}

public class GameObject
{
    public bool destroyed;
    public Rigidbody2D body = new();
    public T GetComponent<T>() where T : Rigidbody2D => (T)body;
}

public class MonoBehaviour
{
    public GameObject gameObject = new();
    public Transform transform = new();
    private (string methodName, float time) invoked;

    public void Invoke(string methodName, float time) => invoked = (methodName, Time.time + time);
    /// <summary>
    /// Clears the one pending call whatever the name; Unity cancels only invokes of that name.
    /// </summary>
    public void CancelInvoke(string methodName) => invoked = default;
    public static void Destroy(GameObject gameObject) => gameObject.destroyed = true;
    public void SendMessage(string methodName, params object[] args) => ((System.Reflection.TypeInfo)GetType()).GetDeclaredMethod(methodName).Invoke(this, args);

    public void Step()
    {
        Time.time += Time.deltaTime;
        SendMessage("FixedUpdate");
        transform.position += gameObject.body.velocity * Time.deltaTime;
        // Never cleared, so it fires every step once due; Unity runs an Invoke once.
        if (invoked.methodName != null && Time.time >= invoked.time) SendMessage(invoked.methodName);
    }
}
