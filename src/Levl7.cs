using UnityEngine;

public class Levl7 : levl2
{
}
