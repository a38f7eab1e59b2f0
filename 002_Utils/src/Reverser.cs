/*
 * Compares two objects of T by a public instance property whose name is given at construction,
 * reading it through reflection on each call. The two values go to CaseInsensitiveComparer, so
 * strings compare ignoring case and other values must implement IComparable. Any direction other
 * than ASC swaps the operands, which reverses the order. Compare is an explicit interface member,
 * reached through IComparer<T>, for example by List<T>.Sort.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Utils
{
    /// <summary>
    /// 泛型类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Reverser<T> : IComparer<T>
    {
        /// <summary>
        /// 声明一个对比类型的 字段
        /// </summary>
        ReverserInfo info;

        Type type = null;
        public Reverser(Type type, string name, ReverserInfo.Direction direction)
        {
            this.type = type;
            info.name = name;
            // Unlike the other constructors, this one does not store ASC; info.direction keeps
            // whatever value the field already held.
            if (direction != ReverserInfo.Direction.ASC)
                info.direction = direction;
        }
        public Reverser(string className, string name, ReverserInfo.Direction direction)
        {
            try
            {
                // With throwOnError set to true, an unknown type name throws, and the catch
                // rethrows it as a plain Exception that carries only the message.
                type = Type.GetType(className, true);
                info.name = name;
                info.direction = direction;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        public Reverser(T t, string name, ReverserInfo.Direction direction)
        {
            // Uses the runtime type of t, which may be a subclass of T; a null t throws here.
            type = t.GetType();
            info.name = name;
            info.direction = direction;
        }
        int IComparer<T>.Compare(T t1, T t2)
        {
            // Looks the property up by name on every comparison; a name with no public instance
            // getter throws at this point.
            object value1 = type.InvokeMember(info.name,
                    System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.GetProperty |
                    System.Reflection.BindingFlags.Public, null, t1, null);
            object value2 = type.InvokeMember(info.name,
                    System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.GetProperty |
                    System.Reflection.BindingFlags.Public, null, t2, null);
            // Swapping the operands inverts the sign of the result, so descending order needs no
            // separate comparer.
            if (info.direction != ReverserInfo.Direction.ASC)
                Swap(ref value1, ref value2);
            return new CaseInsensitiveComparer().Compare(value1, value2);
        }
        private void Swap(ref object x, ref object y)
        {
            object temp;
            temp = x;
            x = y;
            y = temp;
        }
    }
}
