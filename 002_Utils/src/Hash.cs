/*
 * Demonstrates the HashSet, Stack and Queue collections by filling each one with small integers
 * and printing them in the order that structure yields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Utils
{
    public class Hash
    {
        public static void HashSetTest()
        {
            HashSet<int> set = new HashSet<int>();
            set.Add(1);
            set.Add(2);
            set.Add(3);
            set.Add(4);
            set.Add(5);

            // HashSet does not define an enumeration order, so the printed order is not part of
            // its contract.
            foreach (int i in set)
            {
                Console.WriteLine(i);
            }
            set.Remove(1);
            set.Clear();
        }

        public static void StackTest()
        {
            Stack stack = new Stack();
            stack.Push(1);
            stack.Push(2);
            stack.Push(3);
            stack.Push(4);
            stack.Push(5);

            // Pops until the stack is empty, printing 5, 4, 3, 2, 1 in last-in-first-out order.
            while (stack.Count>0)
            {
                object obj = stack.Pop();
                Console.WriteLine(obj.ToString());
            }
        }

        public static void StackTest1()
        {
            //入栈
            Stack<int> stack = new Stack<int>();
            stack.Push(1);
            stack.Push(2);
            stack.Push(3);
            stack.Push(4);
            stack.Push(5);
            stack.Push(6);
            // Enumerates from top to bottom, 6 down to 1, without removing anything.
            foreach (var item in stack)
            {
                Console.WriteLine(item);
            }
            // Pop removes 6, Peek then returns 5 without removing it, and ToArray lists 5 down to
            // 1 with the top first.
            stack.Pop();//出栈
            stack.Peek();//访问栈顶部元素
            Array arrayItems = stack.ToArray();//查看所有的元素


        }

        public static void QueueTest()
        {
            Queue queue = new Queue();
            queue.Enqueue(1);
            queue.Enqueue(2);
            queue.Enqueue(3);
            queue.Enqueue(4);
            queue.Enqueue(5);
            foreach (var item in queue)
            {
                Console.WriteLine(item);
            }

            // Removes 1, so the second loop prints 2 through 5.
            queue.Dequeue();
            foreach (var item in queue)
            {
                Console.WriteLine(item);
            }


        }
    }
}
