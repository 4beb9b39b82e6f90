namespace EvdeRen.Droid
{
}
