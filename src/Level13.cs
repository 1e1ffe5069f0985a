using UnityEngine;

public class Level13 : levl2
{
}
