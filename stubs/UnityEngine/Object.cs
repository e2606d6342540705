// A stand-in for the Unity engine's objects, components and scene; not the engine itself.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        internal virtual bool alive => !destroyed;

        // A destroyed object tests false, as in the engine.
        public static implicit operator bool(Object obj) => (object)obj != null && obj.alive;

        // Clones the object with copies of its components' field values into the scene.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)") { layer = original.layer };
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (var component in original.components)
            {
                if (!(component is Transform)) clone.Attach(component.CopyFor(clone));
            }
            return clone;
        }

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            GameObject.scene.Remove(obj as GameObject);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        internal override bool alive => !destroyed && gameObject.alive;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component CopyFor(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        // The live objects of the scene, in the order they came; the host runs their frames.
        public static readonly List<GameObject> scene = new List<GameObject>();

        internal readonly List<Component> components = new List<Component>();
        public int layer;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        // For the host: a prefab stays out of the scene, gets no frame calls and is not found.
        public GameObject AsPrefab()
        {
            scene.Remove(this);
            return this;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            Attach(component);
            return component;
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }

        public T GetComponent<T>()
        {
            foreach (var component in components)
            {
                if (component is T found) return found;
            }
            return default;
        }

        public static GameObject Find(string name) => scene.Find(g => g.name == name);

        // Calls the method of that name, public or private, on each script of the object that has one.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray())
            {
                var method = component is MonoBehaviour
                    ? component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    : null;
                method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null,
                    method.GetParameters().Length == 0 ? null : new[] { value }, null);
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        // Objects here have no parent, so the local rotation is the rotation.
        public Quaternion localRotation { get => rotation; set => rotation = value; }

        // Moves along the object's own axes.
        public void Translate(Vector3 translation) => position = position + rotation * translation;

        public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);

        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
    }
}
