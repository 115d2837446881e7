/*
 * Maps Input onto the straight line through the points (Input1, Output1) and (Input2, Output2).
 */
namespace nsBelraTra
{
    class clsLinearInterpolation
    {
        public clsLinearInterpolation()
        {
        }

        public float LinearInterpolation(float Input, float Input1, float Input2, float Output1, float Output2)
        {
            // For example, Input 5 between (0, 0) and (10, 100) gives (5-10)/(0-10)*(0-100)+100 =
            // 50.
            return (Input - Input2) / (Input1 - Input2) * (Output1 - Output2) + Output2;
        }
    }
}
