// The start: loads scene 0 and reads one command a line until the input ends or the game quits.
using System;
using UnityEngine;

bool koniec = false;
Application.quitting += () => koniec = true;
Przyklad.Start();
Console.Write(Przyklad.Wykonaj("help"));
string linia;
while (!koniec && (linia = Console.ReadLine()) != null)
    Console.Write(Przyklad.Wykonaj(linia));
