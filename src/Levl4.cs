using UnityEngine;

public class Levl4 : levl2
{
}
