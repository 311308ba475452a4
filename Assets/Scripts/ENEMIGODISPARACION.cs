using UnityEngine;

/// <summary>
/// The enemy's firing, as ActivarDisparar switches it: the bursts of MOSTROSMETRALLETA start when
/// it is first enabled.
/// </summary>
public class ENEMIGODISPARACION : MOSTROSMETRALLETA { }
