namespace LanneDex.CrossFire.Common.Objects
{
}
