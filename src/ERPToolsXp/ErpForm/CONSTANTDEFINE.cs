/*
 * Declares a parameterless void delegate type for UI update callbacks.
 */
namespace ERPToolsXp.ErpForm
{
    class CONSTANTDEFINE
    {
        // 定义一个委托，用于对UI更新时使用，本质就是开启线程调用这个委托，进行异步UI更新
        public delegate void SetUISomeInfo();
    }
}
