// Stand-in for the Unity engine's objects and components. Each has a native object of the runtime
// stand-in; its state lives in the runtime's table under that object.
using System;
using System.Collections.Generic;
using System.Linq;
using Il2CppInterop.Runtime;

namespace UnityEngine
{
    public class Object : Il2CppSystem.Object
    {
        public Object()
        {
        }

        public Object(IntPtr pointer) : base(pointer)
        {
        }

        public string name
        {
            get => State<Named>().name;
            set => State<Named>().name = value;
        }

        /// <summary>Copies a GameObject with its components, each copy with its own native object.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a GameObject can be copied here, since any other Object fails this cast;
            // Unity's Instantiate also clones a component together with its GameObject.
            var source = (GameObject)(Object)original;
            var copy = new GameObject(source.name + "(Clone)");
            copy.transform.position = source.transform.position;
            // Only the position and the components are copied here, not child transforms or the
            // parent; Unity copies the whole hierarchy below the original.
            foreach (var component in source.Components.Where(c => c is not Transform))
                copy.Attach(component.Copy());
            return (T)(Object)copy;
        }

        public static void Destroy(Object obj)
        {
            // Destroy here only detaches a GameObject from its parent and leaves it and its
            // components usable; Unity destroys the object after the current update, and it then
            // compares equal to null.
            if (obj is GameObject gameObject)
                gameObject.transform.SetParent(null);
        }

        private class Named
        {
            public string name;
        }
    }

    public sealed class GameObject : Object
    {
        public GameObject() => AddComponent<Transform>();

        public GameObject(string name) : this() => this.name = name;

        public GameObject(IntPtr pointer) : base(pointer)
        {
        }

        public Transform transform => GetComponent<Transform>();

        internal List<Component> Components => State<List<Component>>();

        public T AddComponent<T>() where T : Component => (T)Attach(Activator.CreateInstance<T>());

        public T GetComponent<T>() => Components.OfType<T>().FirstOrDefault();

        internal Component Attach(Component component)
        {
            component.State<Component.Owner>().gameObject = this;
            Components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public Component()
        {
        }

        public Component(IntPtr pointer) : base(pointer)
        {
        }

        public GameObject gameObject => State<Owner>().gameObject;

        public Transform transform => gameObject.transform;

        internal Component Copy()
        {
            var copy = (Component)MemberwiseClone();
            copy.Pointer = NativeRuntime.Clone(Pointer);
            return copy;
        }

        internal class Owner
        {
            public GameObject gameObject;
        }
    }

    public class Behaviour : Component
    {
        public Behaviour()
        {
        }

        public Behaviour(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public MonoBehaviour()
        {
        }

        public MonoBehaviour(IntPtr pointer) : base(pointer)
        {
        }
    }

    public class Transform : Component
    {
        public Transform()
        {
        }

        public Transform(IntPtr pointer) : base(pointer)
        {
        }

        public Vector3 position
        {
            get => State<Place>().position;
            set => State<Place>().position = value;
        }

        public Transform parent => State<Place>().parent;

        public int childCount => State<Place>().children.Count;

        public Transform GetChild(int index) => State<Place>().children[index];

        public void SetParent(Transform parent)
        {
            this.parent?.State<Place>().children.RemoveAll(child => child.Pointer == Pointer);
            State<Place>().parent = parent;
            parent?.State<Place>().children.Add(this);
        }

        private class Place
        {
            public Vector3 position;
            public Transform parent;
            public readonly List<Transform> children = new();
        }
    }

    public sealed class Canvas : Behaviour
    {
    }

    public sealed class CanvasGroup : Behaviour
    {
        public float alpha
        {
            get => State<Alpha>().value;
            set => State<Alpha>().value = value;
        }

        private class Alpha
        {
            public float value = 1f;
        }
    }
}
