using UnityEngine;

public class Levl1 : levl2
{
}
