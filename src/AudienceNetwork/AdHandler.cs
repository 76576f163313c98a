/*
 * Defers actions to the component's next Update, which Unity runs on the main thread; the queue is
 * static, so every AdHandler shares it, and Update runs the queued actions in order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;

namespace AudienceNetwork
{
    public class AdHandler : MonoBehaviour
    {
        private static readonly Queue<Action> executeOnMainThreadQueue = new Queue<Action>();

        public void executeOnMainThread(Action action)
        {
            executeOnMainThreadQueue.Enqueue(action);
        }

        void Update()
        {
            while (executeOnMainThreadQueue.Count > 0)
            {
                executeOnMainThreadQueue.Dequeue()();
            }
        }

        public void removeFromParent()
        {
            // Destroy(this) removes only this component, not its GameObject.
            Destroy(this);
        }
    }
}
