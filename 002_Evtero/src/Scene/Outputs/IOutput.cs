namespace Evtero.Scene.Outputs
{
   /// <summary>
   /// Takes data produced elsewhere, such as a texture an effect renders.
   /// </summary>
   public interface IOutput<T>
   {
      void SetData(T data);
   }
}
