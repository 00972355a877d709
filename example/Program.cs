// The start: the game's code is started by the engine, so this does the engine's part and no more.
// It builds the menu, presses ActOne, plays frames until scene 1 is loaded, then builds a story scene
// and drags its camera with the mouse, printing what the game's components compute.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        Host.Reset();
        var menu = new GameObject("Menu").AddComponent<UISceneLoader>();
        menu.screenfader = new GameObject("ScreenFader").AddComponent<Image>();
        // Fields are set before the first Host.Frame, since Awake and Start run only inside a
        // frame.
        menu.t1 = 1;
        for (int i = 0; i < 4; i++)
        {
            Host.Frame(0.1f);
            Console.WriteLine($"menu fades in: fader alpha {menu.screenfader.color.a:F2}");
        }
        menu.ActOne();
        // This runs at most 100 frames of 0.05 s each and stops as soon as a scene load moves the
        // active build index off 0.
        for (int i = 0; SceneManager.GetActiveScene().buildIndex == 0 && i < 100; i++)
        {
            Host.Frame(0.05f);
            // A destroyed Unity object tests false, so this stops printing once the scene load
            // removes the menu.
            if (menu) Console.WriteLine($"menu fades out: fader alpha {menu.screenfader.color.a:F2}, listener volume {AudioListener.volume:F2}");
        }
        Console.WriteLine($"scene {SceneManager.GetActiveScene().buildIndex} loaded");

        // Only rayCam carries a Camera. renderCam is a plain transform placed 40 units along x
        // from it.
        var renderCam = new GameObject("RenderCam").transform;
        renderCam.position = new Vector3(40, 0, -10);
        var rayCam = new GameObject("RayCam").AddComponent<Camera>();
        rayCam.transform.position = new Vector3(0, 0, -10);
        var editor = renderCam.gameObject.AddComponent<editorTwo>();
        editor.renderCam = renderCam;
        var dragging = renderCam.gameObject.AddComponent<DraggingScript>();
        dragging.renderCam = renderCam;
        dragging.rayCam = rayCam;
        var shown = new GameObject("Whale");
        var enabler = new GameObject("Enabler").AddComponent<Enabler>();
        enabler.editor = editor; enabler.obj = shown; enabler.enable = 2;
        var sprite = new GameObject("Balloon").transform;
        var mover = sprite.gameObject.AddComponent<TimeMover>();
        mover.sprite = sprite; mover.editor = editor; mover.startTime = 0; mover.speed = 10;
        mover.positionStart = new Vector3(0, 0, 0); mover.positionEnd = new Vector3(0, 20, 0);

        // One frame runs first, so the new components get Awake and Start before any input
        // arrives.
        Host.Frame(0.02f);
        Print(editor, shown, sprite, "start");
        // The press shows in Input only on the next Host.Frame, so the first drag frame is the one
        // that sees GetMouseButtonDown.
        Host.MouseDown(new Vector3(1500, 540, 0));
        for (int i = 1; i <= 6; i++)
        {
            Host.Frame(0.02f);
            // The pointer moves 200 pixels left after each frame and ends at x 300 after six
            // steps.
            Host.MouseMove(new Vector3(1500 - 200 * i, 540, 0));
            Print(editor, shown, sprite, "drag");
        }
        // The release also shows on the next frame. The four frames after it show what the drag
        // leaves behind once the button is up.
        Host.MouseUp();
        for (int i = 0; i < 4; i++)
        {
            Host.Frame(0.02f);
            Print(editor, shown, sprite, "throw");
        }
    }

    static void Print(editorTwo editor, GameObject shown, Transform sprite, string phase) =>
        Console.WriteLine($"story {phase}: runtime {editor.runtime:F2}, whale active {shown.activeSelf}, balloon at {sprite.position}");
}
