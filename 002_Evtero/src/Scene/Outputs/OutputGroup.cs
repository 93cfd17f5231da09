namespace Evtero.Scene.Outputs {
   /// <summary>
   /// Группа выходов
   /// </summary>
   /// <typeparam name="T">Тип данных</typeparam>
   public class OutputGroup<T> : IOutput<T> {
      /// <summary>
      /// Выводы
      /// </summary>
      private readonly IOutput<T>[] _outputs;
      /// <summary>
      /// Создает новый экземпляр класса OutputGroup
      /// </summary>
      /// <param name="outputs">Выводы, которые будут в группе</param>
      public OutputGroup(params IOutput<T>[] outputs) {
         // The array is stored as given, not copied, so later changes to the caller's array also
         // change the group.
         _outputs = outputs;
      }
      /// <summary>
      /// Передает данные всем выходам группы
      /// </summary>
      public void SetData(T data) {
         // Outputs receive the data in array order. If one throws, the outputs after it are not
         // called.
         for (int i = 0; i < _outputs.Length; i++) {
            _outputs[i].SetData(data);
         }
      }
   }
}
