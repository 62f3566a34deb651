/*
 * Defines a board form that reuses FormPanel04_01 entirely, changing only its name and caption.
 */
namespace Multimedia_Win
{
    //叫號狀態看板(C02),與 FormPanel04_01 相同
    public class FormPanel04_02 : FormPanel04_01
    {
        public FormPanel04_02()
        {
            this.Name = "FormPanel04_02";
            this.Text = "FormPanel04_02";
        }
    }
}
