/*
 * Start publishes the component as the static instance and creates an empty static string queue
 * for debug messages.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

public class CanvasDebug : MonoBehaviour
{
    public GameObject debugText;
    static CanvasDebug instance;
    static Queue<String> debugQueue;

    const int QUEUE_MAX = 20;
    const bool DEBUG_FLAG = false;

    void Start()
    {
        instance = GetComponent<CanvasDebug>();
        debugQueue = new Queue<String>();
    }

    public static void EnqueueDebug(String debugString)
    {
    }
}
