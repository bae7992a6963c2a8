// The start: it plays Unity's part for the scripts in src/. It builds the menu or the game scene as
// the Inspector would wire it, sends Awake and Start, then reads a line at a time: a number is a
// frame of that many seconds (Update), any other line a button's method. It prints the scene after
// each step.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args) => Run(args.Length > 0 ? args[0] : "menu", Console.In, Console.Out);

    public static void Run(string scene, TextReader input, TextWriter output)
    {
        // Both scenes hold one QTYsLoader with the points and arrows Texts.
        var loader = new QTYsLoader { puntos = new Text(), flechas = new Text() };
        var scripts = scene == "game" ? Game(loader) : Menu(loader);
        Send(scripts, "Awake");
        Send(scripts, "Start");
        Print(scripts, output);
        for (string line; (line = input.ReadLine()) != null;)
        {
            if (float.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
            {
                Time.deltaTime = seconds;
                Send(scripts, "Update");
            }
            else
            {
                Send(scripts, line);
            }
            Print(scripts, output);
        }
    }

    private static GameObject Obj(bool active)
    {
        var obj = new GameObject();
        obj.SetActive(active);
        return obj;
    }

    private static List<MonoBehaviour> Menu(QTYsLoader loader)
    {
        var weapon = new Weapon
        {
            points = loader.puntos,
            Primerballesta = Obj(true), hunterBallesta = Obj(false), sniperBallesta = Obj(false),
            candadoMover = Obj(true), BtnMover = new Button(), BtnTapaMover = Obj(true),
            candadoSniper = Obj(true), BtnSniper = new Button(), BtnTapasniper = Obj(true),
        };
        return new List<MonoBehaviour> { loader, weapon };
    }

    // Each weapon carries a MoverBallesta whose arrow is its own and whose counter is the loader's.
    private static List<MonoBehaviour> Game(QTYsLoader loader)
    {
        var armas = new[] { Obj(false), Obj(false), Obj(false) };
        var scripts = new List<MonoBehaviour>
        {
            loader,
            new WeaponLoader
            {
                Balellesta = armas[0], Hunter = armas[1], Sniper = armas[2],
                BotonDisparo = Obj(true), NotPass = Obj(false), contador = new Text(), timeLeft = 10,
            },
        };
        foreach (var arma in armas)
        {
            var mover = arma.AddComponent<MoverBallesta>();
            mover.flecha = Obj(false);
            mover.flechas = loader.flechas;
            scripts.Add(mover);
        }
        return scripts;
    }

    // Unity's messages and a Button's OnClick reach private methods too, by name.
    private static void Send(List<MonoBehaviour> scripts, string method)
    {
        foreach (var script in scripts)
        {
            script.GetType()
                .GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                ?.Invoke(script, null);
        }
    }

    private static void Print(List<MonoBehaviour> scripts, TextWriter output)
    {
        foreach (var script in scripts)
        {
            var fields = script.GetType().GetFields().Select(field => field.Name + "=" + Show(field.GetValue(script)));
            output.WriteLine(script.GetType().Name + ": " + string.Join(", ", fields));
        }
        output.WriteLine();
    }

    private static string Show(object value) => value switch
    {
        GameObject obj => obj.activeSelf ? "on" : "off",
        Text text => text.text,
        Button button => button.interactable ? "enabled" : "disabled",
        _ => Convert.ToString(value, CultureInfo.InvariantCulture),
    };
}
