using UnityEngine;

public class Levl3 : levl2
{
}
