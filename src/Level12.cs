using UnityEngine;

public class Level12 : levl2
{
}
