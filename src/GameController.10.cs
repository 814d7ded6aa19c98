using TalroDor.VSGIF;
using System;
using System.Collections;
using UnityEngine;


public partial class GameController : MonoBehaviour
{
}
