using SMCore.Modeling.Models;

namespace UMUploadFormalizedData.Model.Models;
/// <summary>
/// Определяющая информация для загрузки данных базы данных
/// </summary>
public class UploadBelonInfo
{
	/// <summary>
	/// Информация о библиотеке. Lib - библиотека, Id - номер
	/// </summary>
	public SMLite.Models.LibId LibId { get; set; }

	/// <summary>
	/// Название
	/// </summary>
	public string Name { get; set; }

	/// <summary>
	/// Логи
	/// </summary>
	public Logsrept? Logsrept { get; set; }

	/// <summary>
	/// Установленный слой
	/// </summary>
	public string Action { get; set; }


	/// <summary>
	/// Результирующая модель с ответом
	/// </summary>
	public SMCore.Global.Models.ResponseModeling ResponseModeling { get; set; }
}
