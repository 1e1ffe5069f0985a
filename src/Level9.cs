using UnityEngine;

public class Level9 : levl2
{
}
